/*
 * String token key: equality uses the == operator, ordering uses String.CompareTo, and the hash
 * comes from the string.
 */
namespace LORLANIX.HL7
{
    using System;

    public class StringHKey : HKey, IEquatable<StringHKey>, IComparable<StringHKey>, IEquatable<string>
    {
        public StringHKey(string value) { Value = value; }

        public string Value { get; }

        public override int CompareTo(HKey other)
        {
            return CompareTo(other as StringHKey);
        }

        public int CompareTo(StringHKey other)
        {
            // A non-null Value compares above a null or missing other key.
            return Value.CompareTo(other?.Value);
        }

        public override bool Equals(HKey other)
        {
            return Equals(other as StringHKey);
        }

        public bool Equals(StringHKey other)
        {
            // A null argument compares against a null Value, so two null values count as equal.
            return Value == other?.Value;
        }

        public bool Equals(string other)
        {
            return Value == other;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
