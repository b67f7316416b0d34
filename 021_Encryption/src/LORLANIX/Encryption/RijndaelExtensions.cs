/*
 * Encrypts and decrypts text with Rijndael in CBC mode with PKCS7 padding. It uses the constant's
 * UTF-8 bytes as both key and IV and Base64 for the ciphertext.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LORLANIX.Encryption
{
    public static class RijndaelExtensions
    {
        private const string RIJNDAEL_KEY = "PlaceholderKey16";
        /// <summary>
        /// These bytes must number exactly 16 to fit the 128-bit key; when they do, the output
        /// matches cEncryptionOld given the same string.
        /// </summary>
        private static readonly byte[] RIJNDAEL_UTF8_BYTES = Encoding.UTF8.GetBytes(RIJNDAEL_KEY);

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static string ToRijndael(this string unencryptedText)
        {
            // Empty text returns "" with no cipher work, and FromRijndael mirrors this.
            if (unencryptedText.Length == 0) return "";
            var bytesToEncode = Encoding.UTF8.GetBytes(unencryptedText);
            // Key is assigned after KeySize in the initializer, and assigning Key sets the key
            // size from its length.
            using var encoder = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128,
                Key = RIJNDAEL_UTF8_BYTES,
                IV = RIJNDAEL_UTF8_BYTES
            };
            // UTF-8 bytes are padded to whole 16-byte blocks: 3 bytes give 16 bytes, or 24 Base64
            // characters.
            return Convert.ToBase64String(encoder.CreateEncryptor().TransformFinalBlock(bytesToEncode, 0, bytesToEncode.Length));
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only", false)]
        public static string FromRijndael(this string encryptedText)
        {
            if (encryptedText.Length == 0) return "";
            using var decoder = new RijndaelManaged
            {
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7,
                KeySize = 128,
                BlockSize = 128,
                Key = RIJNDAEL_UTF8_BYTES,
                IV = RIJNDAEL_UTF8_BYTES
            };
            var bytesToDecode = Convert.FromBase64String(encryptedText);
            // The padding is removed and the remaining bytes are read back as UTF-8.
            return Encoding.UTF8.GetString(decoder.CreateDecryptor().TransformFinalBlock(bytesToDecode, 0, bytesToDecode.Length));
        }
    }
}
