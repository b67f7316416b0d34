using System.Security.Cryptography;

namespace LORLANIX.Common
{
    /// <summary>
    /// Hashes byte arrays with whichever algorithm was supplied; the instance keeps that algorithm
    /// for its lifetime.
    /// </summary>
    public class HashCalculator
    {
        private readonly HashAlgorithm algorithm;

        [System.Obsolete("SHA512 is obsolete. This is here for Legacy reasons only", false)]
        public HashCalculator() : this(new SHA512Managed())
        {

        }

        public HashCalculator(HashAlgorithm algorithm)
        {
            this.algorithm = algorithm;
        }

        /// <summary>
        /// Gets the hash of the data with the salt appended in place. I.e. Hash = Hash(data + salt) 
        /// </summary>
        /// <param name="data">Data that is being hashed</param>
        /// <param name="salt">Key that is used to add variability to the hash</param>
        /// <returns>The calculated hash</returns>
        public byte[] GenerateSaltedHash(byte[] data, byte[] salt)
        {
            // Data comes first and salt second, so swapping the arguments gives a different hash.
            var newData = new byte[data.Length + salt.Length];
            data.CopyTo(newData, 0);
            salt.CopyTo(newData, data.Length);
            return GenerateHash(newData);
        }

        public byte[] GenerateHash(byte[] data)
        {
            return algorithm.ComputeHash(data);
        }

        public bool CompareByteArrays(byte[] array1, byte[] array2)
        {
            // When both arrays are null, both lengths are null and equal, so the loop then
            // dereferences null. If only one is null, it returns false.
            if (array1?.Length != array2?.Length)
                return false;
            
            // Stops at the first differing byte, so the running time depends on where the arrays
            // differ.
            for (var i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                    return false;
            }
            
            return true;
        }
    }
}
