/*
 * Key made of two ints that is compared by value, both through the Tuple base and through its own
 * typed Equals.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class Int32CompoundKey : Tuple<int, int>, IEquatable<Int32CompoundKey>
    {
        public Int32CompoundKey(int item1, int item2)
            : base(item1, item2)
        {
        }

        public bool Equals(Int32CompoundKey other)
        {
            if (other == null)
            {
                return false;
            }
            return Item1 == other.Item1 && Item2 == other.Item2;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Int32CompoundKey);
        }

        public override int GetHashCode()
        {
            // XOR of the two hashes. An int's hash is its own value, so (3,5) and (5,3) both hash
            // to 6, and Equals is what then tells them apart.
            return Item1.GetHashCode() ^ Item2.GetHashCode();
        }
    }
}
