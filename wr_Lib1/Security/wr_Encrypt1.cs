/*
 * Encrypts and decrypts byte arrays and UTF-8 strings with AES in CBC mode. Each call turns the
 * key bytes it is given into a 32-byte key by hashing them with SHA-256, so a key of any length
 * works. EncryptBin puts a fresh IV in front of the ciphertext, and DecryptBin reads that IV back
 * from the first 16 bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace wr_Lib1.Security
{
    /// <summary>
    /// Symmetric encryption (AES-256, CBC) keyed by the SHA-256 of the given key bytes; a random
    /// IV leads every encrypted block.
    /// </summary>
    public class wr_Encrypt1
    {
        private string cAllowKey;

        public wr_Encrypt1(string cKey)
        {
            this.cAllowKey = cKey;
        }

        public byte[] ConvertStringToByteArray(string cStr)
        {
            // Null becomes an empty byte array rather than an exception.
            return Encoding.UTF8.GetBytes(cStr ?? "");
        }

        private Aes getAes(byte[] bKey)
        {
            Aes mAes = Aes.Create();
            // SHA-256 always yields 32 bytes, which selects AES-256.
            mAes.Key = SHA256.Create().ComputeHash(bKey);
            mAes.Mode = CipherMode.CBC;
            mAes.Padding = PaddingMode.PKCS7;
            return mAes;
        }

        public byte[] EncryptBin(byte[] bData, byte[] bKey)
        {
            using (Aes mAes = this.getAes(bKey))
            {
                mAes.GenerateIV();
                using (ICryptoTransform mEnc = mAes.CreateEncryptor())
                {
                    byte[] bBody = mEnc.TransformFinalBlock(bData, 0, bData.Length);
                    // The output is the 16-byte IV followed by the ciphertext. PKCS7 pads the data
                    // to whole 16-byte blocks, so 20 bytes of data give 32 bytes of ciphertext and
                    // 48 bytes in all. Even empty data gives one padding block.
                    byte[] bResult = new byte[mAes.IV.Length + bBody.Length];
                    Buffer.BlockCopy(mAes.IV, 0, bResult, 0, mAes.IV.Length);
                    Buffer.BlockCopy(bBody, 0, bResult, mAes.IV.Length, bBody.Length);
                    return bResult;
                }
            }
        }

        public byte[] DecryptBin(byte[] bData, byte[] bKey)
        {
            using (Aes mAes = this.getAes(bKey))
            {
                byte[] bIV = new byte[16];
                // Input shorter than 16 bytes makes BlockCopy throw before any decryption starts.
                Buffer.BlockCopy(bData, 0, bIV, 0, 16);
                mAes.IV = bIV;
                using (ICryptoTransform mDec = mAes.CreateDecryptor())
                {
                    // Decrypts everything after the IV. The padding check happens here, so any
                    // error from it surfaces in this call.
                    return mDec.TransformFinalBlock(bData, 16, bData.Length - 16);
                }
            }
        }

        public byte[] EncryptBinByte(string cData, string cKey)
        {
            return this.EncryptBin(Encoding.UTF8.GetBytes(cData), this.ConvertStringToByteArray(cKey));
        }

        public string DecryptBinString(byte[] bData, byte[] bKey)
        {
            return Encoding.UTF8.GetString(this.DecryptBin(bData, bKey));
        }
    }
}
