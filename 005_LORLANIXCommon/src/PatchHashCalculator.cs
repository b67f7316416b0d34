using System;
using System.IO;
using System.Text;
using static System.Convert;

namespace LORLANIX.Common
{
    /// <summary>
    /// Calculates the hash of the data in the scripted patch file
    /// </summary>
    public class PatchHashCalculator
    {
        // DONT CHANGE THIS KEY! IF NEEDED CREATE NEW KEY AND RE-GENERATE ALL HASHES
        private const string HASH_KEY_SALT = "<HASH_KEY_SALT>";

        // Return Base64 String
        public string GetHashFile(MemoryStream manifest, MemoryStream script)
        {
            // ToArray copies the whole buffer regardless of the current stream Position.
            return GetHashFile(manifest.ToArray(), script.ToArray());
        }
        
        // Return Base64 String
        public string GetHashFile(byte[] manifest, byte[] script)
        {
            // Manifest then script, with no separator, so moving bytes across the boundary gives
            // the same hash.
            var tempByte = new byte[manifest.Length + script.Length];
            manifest.CopyTo(tempByte, 0);
            script.CopyTo(tempByte, manifest.Length);

            return CalculateHashStringForByteInput(tempByte);
        }

        private static string CalculateHashStringForByteInput(byte[] byteToHashArray)
        {
            // Changing the salt or the algorithm invalidates every stored patch hash.
            var hashSaltByte = Encoding.UTF8.GetBytes(HASH_KEY_SALT);

            // Uses the SHA512 default constructor, which stored hashes depend on.
            var myHasher = new HashCalculator();
            var hash = myHasher.GenerateSaltedHash(byteToHashArray, hashSaltByte);
            return ToBase64String(hash);
        }
    }
}
