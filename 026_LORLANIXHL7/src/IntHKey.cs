/*
 * Integer token key, compared, matched and hashed by its Value.
 */
namespace LORLANIX.HL7
{
    using System;

    public class IntHKey : HKey, IEquatable<IntHKey>, IComparable<IntHKey>, IEquatable<int>
    {
        public IntHKey(int value) { Value = value; }

        public int Value { get; }

        public override int CompareTo(HKey other)
        {
            return CompareTo(other as IntHKey);
        }

        public int CompareTo(IntHKey other)
        {
            if (other == null)
            {
                // Any IntHKey sorts after null. CompareTo(HKey) passes null for a key of another
                // type, so such keys rank below it.
                return 1;
            }

            return Value.CompareTo(other.Value);
        }

        public override bool Equals(HKey other)
        {
            return Equals(other as IntHKey);
        }

        public bool Equals(IntHKey other)
        {
            // A null argument gives false, since an int never equals a null int?.
            return Value == other?.Value;
        }

        public bool Equals(int other)
        {
            return Value == other;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
