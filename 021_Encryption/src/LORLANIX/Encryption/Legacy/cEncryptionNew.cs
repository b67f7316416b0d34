/*
 * Encrypts strings with AES into Base64 text and back, with a key and IV built from constants.
 * Encrypt and Decrypt deal with empty input and the Base64 layer, while DoEncrypt and DoDecrypt
 * run the cipher. Both sides must build the key and IV the same way or decryption fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LORLANIX.Encryption.Legacy
{
    public static class cEncryptionNew
    {
        /* 
         * There should be no real need to call this from any existing code and should be isolated here to retain
         * backward compability with the previous AES encryption algorithm. Use AesExtensions.ToAES and AesExtensions.FromAES instead.
         */

        private const string ENCRYPTKEY = "PlaceholderAesKey000000000000000";
        private const string IVECTOR = "PlaceholderIv016";

        public static string Encrypt(string value)
        {
            // Null and empty input both give "" rather than a ciphertext.
            if (string.IsNullOrEmpty(value)) return "";
            return Convert.ToBase64String(DoEncrypt(value));
        }

        public static string Decrypt(string value)
        {
            if (value.Length == 0) return "";
            return DoDecrypt(Convert.FromBase64String(value));
        }

        private static byte[] DoEncrypt(string value)
        {
            using (var cryptography = Aes.Create())
            {
                // The key is the Base64 decoding of the constant, not its text bytes, so it must
                // decode to 16, 24 or 32 bytes for AES to accept it.
                cryptography.Key = Convert.FromBase64String(ENCRYPTKEY);
                // The IV is ASCII bytes, so IVECTOR must be exactly 16 characters to match the AES
                // block size.
                cryptography.IV = System.Text.Encoding.ASCII.GetBytes(IVECTOR);
                var encryption = cryptography.CreateEncryptor(cryptography.Key, cryptography.IV);
                using (var memory = new MemoryStream())
                using (var stream = new CryptoStream(memory, encryption, CryptoStreamMode.Write))
                {
                    // Disposing the writer also disposes the CryptoStream, which writes the final
                    // padded block before memory is read; 5 bytes of text become one 16-byte
                    // block, or 24 Base64 characters.
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(value);
                    }
                    return memory.ToArray();
                }
            }
        }

        private static string DoDecrypt(byte[] cipherText)
        {
            string plaintext = string.Empty;
            using (var cryptography = Aes.Create())
            {
                cryptography.Key = Convert.FromBase64String(ENCRYPTKEY);
                cryptography.IV = System.Text.Encoding.ASCII.GetBytes(IVECTOR);
                var encryption = cryptography.CreateDecryptor(cryptography.Key, cryptography.IV);
                using (var memory = new MemoryStream(cipherText))
                using (var stream = new CryptoStream(memory, encryption, CryptoStreamMode.Read))
                using (var reader = new StreamReader(stream))
                {
                    plaintext = reader.ReadToEnd();
                    return plaintext;
                }
            }
        }
    }
}
