/*
 * Two separate symmetric ciphers that turn text into Base64 ciphertext and back. The older class
 * builds a 128-bit Rijndael key from a UTF-8 passphrase constant and uses CBC mode with PKCS7
 * padding. The newer class uses AES with a Base64-encoded key constant and an ASCII IV constant.
 * Their keys and setups differ, so only the class that encrypted a text can decrypt it. An empty
 * input gives an empty string in both directions.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace LORLANIX.DynamicLoad
{
    public static class cEncryptionOld
    {
        const string ENCRYPT_KEY = "PLACEHOLDER_KEY!";

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only")]
        public static string Encrypt(string value)
        {
            // value must not be null; an empty string returns an empty string instead of the
            // ciphertext of a lone padding block, and Decrypt mirrors this.
            if (value.Length == 0)
                return "";

            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(value)));
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only")]
        public static string Decrypt(string value)
        {
            if (value.Length == 0)
                return "";

            // Bad Base64 throws FormatException; ciphertext made with another key or cipher
            // typically fails padding removal with CryptographicException.
            byte[] result = Decrypt(Convert.FromBase64String(value));

            return Encoding.UTF8.GetString(result);
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only")]
        public static byte[] Encrypt(byte[] value)
        {
            string passPhrase = ENCRYPT_KEY;

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            rijndael.KeySize = 128;
            rijndael.BlockSize = 128;
            byte[] bytes = Encoding.UTF8.GetBytes(passPhrase);
            // 128 / 0x8 is 16 bytes, the key size. The passphrase bytes are copied in and cut off
            // after 16 bytes, and a shorter passphrase leaves the remaining bytes zero.
            byte[] rgbKeys = new byte[128 / 0x8];
            int len = bytes.Length;
            if (len > rgbKeys.Length)
            {
                len = rgbKeys.Length;
            }
            Array.Copy(bytes, rgbKeys, len);
            rijndael.Key = rgbKeys;
            // The IV is taken from the same buffer, and Decrypt repeats this exactly so both sides
            // agree.
            rijndael.IV = rgbKeys;
            // One call handles the whole array and adds PKCS7 padding, so the output is rounded up
            // to the next multiple of 16: 5 bytes give 16, and 16 bytes give 32.
            value = rijndael.CreateEncryptor().TransformFinalBlock(value, 0, value.Length);

            if (rgbKeys != null)
                rgbKeys = null;

            rijndael.Clear();
            rijndael.Dispose();

            return value;
        }

        [Obsolete("Rijndael is obsolete. This is here for Legacy reasons only")]
        public static byte[] Decrypt(byte[] value)
        {
            string passPhrase = ENCRYPT_KEY;

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            rijndael.KeySize = 128;
            rijndael.BlockSize = 128;
            byte[] bytes = Encoding.UTF8.GetBytes(passPhrase);
            byte[] rgbKeys = new byte[128 / 0x8];
            int len = bytes.Length;
            if (len > rgbKeys.Length)
            {
                len = rgbKeys.Length;
            }
            Array.Copy(bytes, rgbKeys, len);
            rijndael.Key = rgbKeys;
            rijndael.IV = rgbKeys;
            // The decryptor strips the PKCS7 padding; this key setup must stay identical to
            // Encrypt, or existing ciphertext cannot be read.
            value = rijndael.CreateDecryptor().TransformFinalBlock(value, 0, value.Length);

            if (rgbKeys != null)
                rgbKeys = null;

            rijndael.Clear();
            rijndael.Dispose();

            return value;
        }
    }

    public static class cEncryptionNew
    {
        const string ENCRYPTKEY = "PLACEHOLDERKEYPLACEHOLDERKEY0000";
        const string IVECTOR = "PLACEHOLDER_IV16";

        public static string Encrypt(string value)
        {
            // Unlike the older class, a null value is accepted here and returns an empty string.
            if (String.IsNullOrEmpty(value))
                return "";

            return Convert.ToBase64String(DoEncrypt(value));
        }

        public static string Decrypt(string value)
        {
            // value must not be null here, although Encrypt accepts null.
            if (value.Length == 0)
                return "";

            return DoDecrypt(Convert.FromBase64String(value));
        }

        static byte[] DoEncrypt(string value)
        {
            using (var aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Convert.FromBase64String(ENCRYPTKEY);
                // AES needs a 16-byte IV, so the constant's ASCII bytes must number exactly 16;
                // the decoded key must be 16, 24 or 32 bytes, or the setter throws.
                aesAlg.IV = Encoding.ASCII.GetBytes(IVECTOR);

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the writer flushes the UTF-8 text and closes the CryptoStream,
                        // which writes the final padded block; only then does the MemoryStream
                        // hold the full ciphertext.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(value);
                        }
                        // ToArray still works after the CryptoStream has closed the MemoryStream.
                        return msEncrypt.ToArray();
                    }
                }
            }
        }

        static string DoDecrypt(byte[] cipherText)
        {
            string plainText = null;

            using (var aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Convert.FromBase64String(ENCRYPTKEY);
                aesAlg.IV = Encoding.ASCII.GetBytes(IVECTOR);

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        // StreamReader decodes UTF-8 by default, which matches the writer; a wrong
                        // key or damaged data throws while the padding is removed.
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            plainText = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plainText;
        }
    }
}
