/*
 * Token key pairing a segment name with a set number; two keys are equal when both parts match,
 * and they sort by name, then by set key.
 */
namespace LORLANIX.HL7
{
    using System;

    public class SegmentKey : HKey, IEquatable<SegmentKey>
    {
        public SegmentKey(string name, int setKey)
        {
            Name = name;
            SetKey = setKey;
        }

        public string Name { get; }

        public int SetKey { get; }

        public override int CompareTo(HKey other)
        {
            return CompareTo(other as SegmentKey);
        }

        public int CompareTo(SegmentKey other)
        {
            // String.CompareTo ranks a non-null name above null, so a missing other key sorts
            // first.
            var result = Name.CompareTo(other?.Name);
            if (result == 0)
            {
                result = SetKey.CompareTo(other?.SetKey);
            }

            return result;
        }

        public override bool Equals(HKey other)
        {
            return Equals(other as SegmentKey);
        }

        public bool Equals(SegmentKey other)
        {
            return Name == other?.Name && SetKey == other?.SetKey;
        }

        public override int GetHashCode()
        {
            // The hash combines both parts with XOR, so keys that are equal hash alike.
            return Name.GetHashCode() ^ SetKey.GetHashCode();
        }
    }
}
