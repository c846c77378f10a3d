/*
 * Converts between text and short arrays. StringToShortArray adds a cycling key offset to each
 * Windows-874 byte, while ShortArrayToString and ShortArrayToByte subtract the same offsets in the
 * same order, so decoding an encoded array gives back the original bytes. The key index restarts
 * at zero on every call, so encoding and decoding both have to start from the first element.
 */
using System.Text;


namespace ElreLix
{
    /// <summary>
    /// Reversible mapping between text and shorts: each Windows-874 byte is offset by the cGalsalor
    /// entry at the same position, cycling through the array.
    /// </summary>
    public class GalsalorString
    {
        /// <summary>
        /// Every method cycles through these offsets by position; changing them changes what any
        /// already stored encoded array decodes to.
        /// </summary>
        short[] cGalsalor = { 0, 0, 0, 0 }; // key placeholder

        public short[] StringToShortArray(string cStr)
        {
            byte[] bKey = Encoding.GetEncoding("Windows-874").GetBytes(cStr);
            short[] sKey = new short[bKey.Length];
            int nGalsalorLength = cGalsalor.Length;
            int nGalsalorCount = 0;

            short sData;
            // With a four-entry key, byte positions 0 to 3 use offsets 0 to 3 and position 4 wraps
            // back to offset 0.
            for (int i = 0; i < bKey.Length; i++)
            {
                sData = bKey[i];
                sData += cGalsalor[nGalsalorCount];
                sKey[i] = sData;
                nGalsalorCount++;
                if (nGalsalorCount >= nGalsalorLength) nGalsalorCount = 0;
            }
            return sKey;
        }

        public string ShortArrayToString(short[] bByte)
        {
           byte[] bKey = new byte[bByte.Length];
            int nGalsalorLength = cGalsalor.Length;
            int nGalsalorCount = 0;

            short sData;
            for (int i=0; i<bByte.Length;i++)
            {
                sData = bByte[i];
                sData -= cGalsalor[nGalsalorCount];
                // In the default unchecked context the cast keeps only the low eight bits, so a
                // difference outside 0 to 255 wraps around instead of throwing.
                bKey[i] = (byte)sData;
                nGalsalorCount++;
                if (nGalsalorCount >= nGalsalorLength) nGalsalorCount = 0;
            }

            string cStr = Encoding.GetEncoding("Windows-874").GetString(bKey);
            return cStr;
        }

        /// <summary>
        /// Does the same decoding as ShortArrayToString but returns the raw bytes without turning
        /// them into text.
        /// </summary>
        public byte[] ShortArrayToByte(short[] bByte)
        {
            byte[] bKey = new byte[bByte.Length];
            int nGalsalorLength = cGalsalor.Length;
            int nGalsalorCount = 0;

            short sData;
            for (int i = 0; i < bByte.Length; i++)
            {
                sData = bByte[i];
                sData -= cGalsalor[nGalsalorCount];
                bKey[i] = (byte)sData;
                nGalsalorCount++;
                if (nGalsalorCount >= nGalsalorLength) nGalsalorCount = 0;
            }
            return bKey;
        }
    }

}
