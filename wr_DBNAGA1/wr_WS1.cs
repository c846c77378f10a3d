/*
 * Sends one remote call per Port10. wr_WS1 packs the CPU id, target class, data string, method
 * name and arguments into a wr_ArrayParameter, then serialises, compresses and encrypts it and
 * posts the bytes through WS_Server1's Port10 web method. The reply is decrypted with the base key
 * plus the CPU id, then decompressed back into a string. Connection and decryption failures become
 * strings starting "Error", which CheckError detects. The server host comes from a constructor
 * argument, the first line of Server.dat, or the built-in default URL.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net.NetworkInformation;
using System.Security;
using Microsoft.Win32;

using wr_DBNAGA1.NagaWS1;
using wr_Lib1;
using wr_Lib1.Zip;
using wr_Lib1.Xml;
using wr_Lib1.Xml.Serializtion;
using wr_Lib1.Security;

namespace wr_DBNAGA1
{
    /// <summary>
    /// Adds only URL setters to the generated WService1 proxy; setServer builds the service URL
    /// from a bare host name.
    /// </summary>
    public class WS_Server1 : wr_DBNAGA1.NagaWS1.WService1
    {
        public WS_Server1()
        {

        }

        public WS_Server1(string cUrl)
        {
            this.setURL(cUrl);
        }

        public void setURL(string cUrl)
        {
            this.Url = cUrl;
        }

        public void setServer(string cHost)
        {
            this.Url = "http://" + cHost + "/NagaWS1/WService1.asmx";
        }
    }

    public class wr_WS1
    {
        private string cURL = "http://203.0.113.10/NagaWS1/WService1.asmx";
        /// <summary>
        /// Base key for encrypting requests; replies are decrypted with this key followed by cCPU.
        /// </summary>
        private string cKey = new GalsalorString().ShortArrayToString(new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 });
        /// <summary>
        /// Stays "X" until a constructor replaces it with the CPU id; it is sent as the first
        /// element of every request and extends the reply key.
        /// </summary>
        private string cCPU = "X";

        public wr_WS1()
        {
            this.setServer();
            this.cCPU = new wr_Lib1.wr_GetHardwareInfo().GetCPUId();
        }

        public wr_WS1(string cHost)
        {
            this.setServer(cHost);

            this.cCPU = new wr_Lib1.wr_GetHardwareInfo().GetCPUId();
        }

        public void setURL(string cUrl)
        {
            this.cURL = cUrl;
        }

        public void setServer(string cHost)
        {
            this.cURL = "http://" + cHost + "/NagaWS1/WService1.asmx";
        }

        /// <summary>
        /// Reads the first line of Server.dat from the current directory. If the file is missing or
        /// unreadable, the URL keeps its previous value. An empty file gives a null line, which
        /// concatenates as empty and leaves no host in the URL.
        /// </summary>
        public void setServer()
        {
            string cFileName = "Server.dat";
            string cHost = "";
            if (File.Exists(cFileName))
            {
                try
                {
                    using (StreamReader rFile = new StreamReader(cFileName))
                        cHost = rFile.ReadLine();

                    this.cURL = "http://" + cHost + "/NagaWS1/WService1.asmx";

                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Builds a four-element request with no argument list: CPU id, class, data, method.
        /// </summary>
        public string Port10(string cClass, string cDatas, string cMethod)
        {
            string cData = "";

            wr_ArrayParameter AP1 = new wr_ArrayParameter();
            AP1.Add(this.cCPU);
            AP1.Add(cClass);
            AP1.Add(cDatas);
            AP1.Add(cMethod);
            string cXML = AP1.Serialization();

            cData = this.toPort10(cXML);

            return cData;
        }

        public string Port10(string cClass, string cDatas, string cMethod, ArrayList aPara)
        {
            return this.Port10(cClass, cDatas, cMethod, aPara, "");
        }

        public string Port10(string cClass, string cDatas, string cMethod, ArrayList aPara, string cRemark)
        {
            string cData = "";

            wr_ArrayParameter AP1 = new wr_ArrayParameter();
            AP1.Add(this.cCPU);
            AP1.Add(cClass);
            AP1.Add(cDatas);
            AP1.Add(cMethod);
            AP1.Add(aPara);

            // The remark is added only when non-empty, so with "" the request is the same five
            // elements that the four-argument overload sends.
            if (cRemark.Length > 0)
            {
                AP1.Add(cRemark);
            }

            string cXML = AP1.Serialization();

            cData = this.toPort10(cXML);

            return cData;
        }

        /// <summary>
        /// Compresses before encrypting, and on the reply decrypts before decompressing; the reply
        /// uses bKey2, which is the request key with cCPU appended.
        /// </summary>
        private string toPort10(string cBlock)
        {
            string cData = "";

            wr_Zip1 mZip = new wr_Zip1(new wr_DBNAGA1.AllowDLL().getKey1());
            wr_Encrypt1 mEn = new wr_Encrypt1(new wr_DBNAGA1.AllowDLL().getKey1());
            byte[] bKey1 = mEn.ConvertStringToByteArray(this.cKey);
            byte[] bKey2 = mEn.ConvertStringToByteArray(this.cKey + this.cCPU);

            byte[] bByte = mEn.EncryptBin(mZip.CompressString(cBlock), bKey1);

            try
            {
                byte[] bData;
                // A new proxy is made and disposed for each call; any exception during the call
                // becomes "Error: Can't Connect.".
                using (WS_Server1 mWS = new WS_Server1(this.cURL))
                    bData = mWS.Port10(bByte);

                try
                {
                    cData = mZip.DecompressString(mEn.DecryptBin(bData, bKey2));
                }
                catch
                {
                    cData = "Error: Can't Decrypt.";
                }
            }
            catch
            {
                cData = "Error: Can't Connect.";
            }

            return cData;
        }

        /// <summary>
        /// True only for strings longer than five characters that start with "Error". For example,
        /// "Error: Can't Decrypt." is true, while "Error" alone and "0" are false.
        /// </summary>
        public bool CheckError(string cData)
        {
            bool lChk = false;


            if (cData.Length > 5)
            {
                if (cData.Substring(0, 5).Equals("Error"))
                {
                    lChk = true;
                }
            }

            return lChk;
        }
    }

    /// <summary>
    /// Encodes text with Windows-874 and adds to each byte an offset taken from cGalsalor in turn,
    /// wrapping back to the first offset after the last. For example, byte 65 with offset 3 becomes
    /// 68, and the reverse methods subtract 3 again.
    /// </summary>
    class GalsalorString
    {
        public Int16[] StringToShortArray(string cStr)
        {
            byte[] bByte = System.Text.Encoding.GetEncoding("Windows-874").GetBytes(cStr);
            Int16[] bData = new Int16[bByte.Length];

            int nc = this.cGalsalor.Length;
            int i1 = 0;

            Int16 i;
            for (int i2 = 0; i2 < bByte.Length; i2++)
            {
                i = bByte[i2];
                i += this.cGalsalor[i1];
                bData[i2] = i;

                i1++;
                if (i1 >= nc)
                {
                    i1 = 0;
                }
            }
            return bData;
        }

        public string ShortArrayToString(Int16[] bByte)
        {
            byte[] bData = new byte[bByte.Length];

            int nc = this.cGalsalor.Length;
            int i1 = 0;


            Int16 i;
            for (int i2 = 0; i2 < bByte.Length; i2++)
            {
                i = bByte[i2];
                i -= this.cGalsalor[i1];
                // The cast keeps only the low 8 bits, so a difference outside 0..255 wraps, for
                // example 300 becomes 44.
                bData[i2] = (byte)i;

                i1++;
                if (i1 >= nc)
                {
                    i1 = 0;
                }
            }
            string cData = System.Text.Encoding.GetEncoding("Windows-874").GetString(bData);

            return cData;
        }


        /// <summary>
        /// Same reversal as ShortArrayToString but returns the bytes without decoding them as text.
        /// </summary>
        public byte[] ShortArrayToByte(Int16[] bByte)
        {
            byte[] bData = new byte[bByte.Length];

            int nc = this.cGalsalor.Length;
            int i1 = 0;


            Int16 i;
            for (int i2 = 0; i2 < bByte.Length; i2++)
            {
                i = bByte[i2];
                i -= this.cGalsalor[i1];
                bData[i2] = (byte)i;

                i1++;
                if (i1 >= nc)
                {
                    i1 = 0;
                }
            }

            return bData;
        }

        private Int16[] cGalsalor = new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 };
    }

    /// <summary>
    /// This one key string feeds wr_Zip1, wr_Encrypt1 and wr_XmlSerialization throughout, and each
    /// caller builds a fresh AllowDLL to get it.
    /// </summary>
    class AllowDLL
    {
        public string getKey1()
        {
            Int16[] cKey = new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            return new GalsalorString().ShortArrayToString(cKey);
        }
    }

    class GalsalorCheck
    {
        private Int16[] naca1 = new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        private Int16[] naca2 = new Int16[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Accepts the naca1 string only while the current year equals a fixed year, and accepts
        /// the naca2 string at any time.
        /// </summary>
        public bool Check(string cKey)
        {
            bool l = false;
            string skey1 = new GalsalorString().ShortArrayToString(this.naca1);

            if (cKey.Equals(skey1))
            {
                l = true;

                if (DateTime.Now.Year < 2021 || DateTime.Now.Year > 2021)
                {
                    l = false;
                }
            }

            if (!l)
            {
                string skey2 = new GalsalorString().ShortArrayToString(this.naca2);
                if (cKey.Equals(skey2))
                {
                    l = true;
                }
            }

            return l;
        }

        /// <summary>
        /// Decodes the array with GalsalorString first, then applies the string check.
        /// </summary>
        public bool Check(Int16[] aKey)
        {
            return this.Check(new GalsalorString().ShortArrayToString(aKey));
        }

        /// <summary>
        /// Returns the decoded naca2 string, the one that Check accepts without a year limit.
        /// </summary>
        public string getMasterKey()
        {
            return new GalsalorString().ShortArrayToString(this.naca2);
        }
    }
}
