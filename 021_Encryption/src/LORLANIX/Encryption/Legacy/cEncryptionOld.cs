/*
 * Encrypts and decrypts with Rijndael in CBC mode with PKCS7 padding, a 128-bit block and a key
 * derived from a constant string. The string overloads convert between UTF-8 text and Base64 and
 * call the byte-array overloads. Those overloads share one key derivation, which must stay
 * identical on both sides.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace LORLANIX.Encryption.Legacy
{
    public static class cEncryptionOld
    {
        private const string ENCRYPT_KEY = "PlaceholderKey16";
        
        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static string Encrypt(string value)
        {
            // Empty text returns "" without encryption, and Decrypt maps "" back to "", so the
            // pair round-trips it.
            if (value.Length == 0) return "";
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(value)));
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static string Decrypt(string value)
        {
            if (value.Length == 0) return "";
            byte[] bText = Decrypt(Convert.FromBase64String(value));
            return Encoding.UTF8.GetString(bText);
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static byte[] Encrypt(byte[] value)
        {
            string sKey = ENCRYPT_KEY;
            var key = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };
            byte[] bKey = Encoding.UTF8.GetBytes(sKey);
            // The key string's UTF-8 bytes are copied into 16 bytes, cut off at 16 or zero-padded
            // when shorter: a 10-byte string leaves the last 6 bytes zero.
            var iv = new byte[16];
            int iMax = bKey.Length;
            if (iMax > iv.Length) iMax = iv.Length;
            Array.Copy(bKey, iv, iMax);
            // The same 16-byte array serves as both key and IV.
            key.Key = iv;
            key.IV = iv;
            // PKCS7 always adds padding, so the output rounds up to the next multiple of 16 bytes:
            // 16 input bytes give 32.
            value = key.CreateEncryptor().TransformFinalBlock(value, 0, value.Length);
            key.Clear();
            key.Dispose();
            return value;
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static byte[] Decrypt(byte[] value)
        {
            string sKey = ENCRYPT_KEY;
            var key = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128
            };
            byte[] bKey = Encoding.UTF8.GetBytes(sKey);
            var iv = new byte[16];
            int iMax = bKey.Length;
            if (iMax > iv.Length) iMax = iv.Length;
            Array.Copy(bKey, iv, iMax);
            key.Key = iv;
            key.IV = iv;
            // This needs the same key and IV derivation as Encrypt; the padding is stripped, so
            // the result has the original length.
            value = key.CreateDecryptor().TransformFinalBlock(value, 0, value.Length);
            key.Clear();
            key.Dispose();
            return value;
        }
    }
}
