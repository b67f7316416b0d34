using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LORLANIX.Encryption
{
    public static class AesExtensions
    {
        private const string AES_KEY = "PlaceholderAesKey000000000000000";
        private const string AES_IVECTOR = "PlaceholderAesIv";

        private static readonly byte[] AES_KEY_UTF8_BYTES = Encoding.UTF8.GetBytes(AES_KEY);
        private static readonly byte[] AES_IVECTOR_UTF8_BYTES = Encoding.UTF8.GetBytes(AES_IVECTOR);

        /// <summary>
        /// Encrypts a string using AES encryption.
        /// </summary>
        /// <param name="unencryptedText">The string to encrypt</param>
        /// <returns>The encrypted string</returns>
        public static string ToAES(this string unencryptedText)
        {
            using var aes = Aes.Create();

            aes.Key = AES_KEY_UTF8_BYTES;
            aes.IV = AES_IVECTOR_UTF8_BYTES;

            var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

            using var msEncrypt = new MemoryStream();
            using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
            using (var swEncrypt = new StreamWriter(csEncrypt))
            {
                //Write all data to the stream.
                swEncrypt.Write(unencryptedText);
            }

            return Convert.ToBase64String(msEncrypt.ToArray());
        }

        /// <summary>
        /// Decrypts a string using AES encryption.
        /// </summary>
        /// <param name="encryptedText">The encrypted string to decrypt</param>
        /// <returns>The decrypted value as a string</returns>
        public static string FromAES(this string encryptedText)
        {
            using var aes = Aes.Create();
            aes.Key = AES_KEY_UTF8_BYTES;
            aes.IV = AES_IVECTOR_UTF8_BYTES;
            var encryption = aes.CreateDecryptor(aes.Key, aes.IV);

            using var msEncrypt = new MemoryStream(Convert.FromBase64String(encryptedText));
            using var csDecrypt = new CryptoStream(msEncrypt, encryption, CryptoStreamMode.Read);
            using var swDecrypt = new StreamReader(csDecrypt);

            return swDecrypt.ReadToEnd();
        }
    }
}
