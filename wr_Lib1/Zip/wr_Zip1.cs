/*
 * Compresses text into GZip bytes and back. UTF-8 is used on both sides so that DecompressString
 * returns exactly the string CompressString was given.
 */
using System.IO;
using System.IO.Compression;
using System.Text;

namespace wr_Lib1.Zip
{
    /// <summary>
    /// GZip compression of UTF-8 text.
    /// </summary>
    public class wr_Zip1
    {
        private string cAllowKey;

        public wr_Zip1(string cKey)
        {
            this.cAllowKey = cKey;
        }

        public byte[] CompressString(string cData)
        {
            byte[] bData = Encoding.UTF8.GetBytes(cData);
            using (MemoryStream mOut = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray, because disposing writes the
                // final block and footer. ToArray still works on the MemoryStream after it has
                // been closed.
                using (GZipStream mZip = new GZipStream(mOut, CompressionMode.Compress))
                {
                    mZip.Write(bData, 0, bData.Length);
                }
                return mOut.ToArray();
            }
        }

        public string DecompressString(byte[] bData)
        {
            // Disposing the GZipStream also closes the inner MemoryStream. Bytes that are not
            // valid GZip throw InvalidDataException.
            using (GZipStream mZip = new GZipStream(new MemoryStream(bData), CompressionMode.Decompress))
            using (StreamReader rText = new StreamReader(mZip, Encoding.UTF8))
            {
                return rText.ReadToEnd();
            }
        }
    }
}
