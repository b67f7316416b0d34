/*
 * Base for token keys that compare and order among themselves; Equals(object) turns any non-HKey
 * argument into a call to Equals(null).
 */
namespace LORLANIX.HL7
{
    using System;

    public abstract class HKey : IEquatable<HKey>, IComparable<HKey>
    {
        public abstract int CompareTo(HKey other);

        public abstract bool Equals(HKey other);

        public abstract override int GetHashCode();

        public override bool Equals(object obj)
        {
            return Equals(obj as HKey);
        }
    }
}
