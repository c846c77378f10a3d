// Stand-in for the remote web service NagaWS1/WService1.asmx: unpacks a Port10 request with the
// same wr_Lib1 / wr_DBNAGA1 classes and placeholder keys as the client, and hands it to the class
// it names.
using System;
using System.Collections;
using wr_DBNAGA1;
using wr_Lib1.Security;
using wr_Lib1.Zip;

namespace NagaWS1
{
    public class WService1
    {
        private string cKey = new GalsalorString().ShortArrayToString(new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 });

        public byte[] Port10(byte[] bByte)
        {
            wr_Zip1 mZip = new wr_Zip1(new AllowDLL().getKey1());
            wr_Encrypt1 mEn = new wr_Encrypt1(new AllowDLL().getKey1());
            string cBlock = mZip.DecompressString(mEn.DecryptBin(bByte, mEn.ConvertStringToByteArray(this.cKey)));
            ArrayList aRequest = new wr_ArrayParameter().Deserialization(cBlock).getObject();
            string cCPU = aRequest[0].ToString();
            string cClass = aRequest[1].ToString();
            string cMethod = aRequest[3].ToString();
            ArrayList aPara = aRequest.Count > 4 ? (ArrayList)aRequest[4] : new ArrayList();

            string cData;
            if (cClass.Equals("NagaWS1.DB_MIS1"))
                cData = new DB_MIS1().Run(cMethod, aPara);
            else if (cClass.Equals("NagaWS1.DB_FIN01"))
                cData = new DB_FIN01().Run(cMethod, aPara);
            else
                cData = "Error: no class " + cClass;

            return mEn.EncryptBin(mZip.CompressString(cData), mEn.ConvertStringToByteArray(this.cKey + cCPU));
        }
    }
}
