/*
 * Value object for an occurrence number that may be unknown; only positive numbers are kept, and
 * ordering puts unknown before any known number.
 */
namespace LORLANIX.ClientInterfaces
{
    using System;

    using CSharpFunctionalExtensions;

    [Immutable]
    public class OccurrenceNumber : ValueObject<OccurrenceNumber>, IComparable<OccurrenceNumber>
    {
        public static OccurrenceNumber Unknown() => new OccurrenceNumber(null);

        public MultiIndex MultiIndex { get; }

        public int? Value { get; }

        public bool IsKnown => this.Value.HasValue;

        public bool IsUnknown => !this.IsKnown;

        private OccurrenceNumber(int? value)
        {
            this.Value = value;
        }

        public static OccurrenceNumber Create(int? occurrence)
        {
            // Zero, negative and null all collapse to Unknown. For example, Create(0) and
            // Create(null) are equal, while Create(3) holds 3.
            if (!occurrence.HasValue || occurrence <= 0)
            {
                return Unknown();
            }

            return new OccurrenceNumber(occurrence);
        }

        /// <summary>
        /// NewValue ignores the current value and goes through Create, so a new value of 0 or less
        /// gives Unknown.
        /// </summary>
        public OccurrenceNumber NewValue(int newOccurrenceNumber) => Create(newOccurrenceNumber);

        public OccurrenceNumber MakeUnknown() => Unknown();

        public override string ToString()
        {
            // ReSharper disable once ConstantConditionalAccessQualifier
            return this.Value?.ToString() ?? "UnKnown";
        }

        public bool IsGreaterThan(int other) => this.Value > other;

        public bool IsLessThan(int other) => this.Value < other;

        public bool IsEqualTo(int other) => this.Value == other;

        protected override bool EqualsCore(OccurrenceNumber other) => this.Value == other.Value;

        protected override int GetHashCodeCore() => this.Value.GetHashCode();

        /// <summary>
        /// Unknown ranks below every known value and equal to another unknown, so a sort lists
        /// unknown occurrences first; known values compare numerically.
        /// </summary>
        public int CompareTo(OccurrenceNumber other)
        {
            if (this.IsUnknown && other.IsUnknown)
            {
                return 0;
            }

            if (this.IsKnown && other.IsUnknown)
            {
                return 1;
            }

            if (this.IsUnknown && other.IsKnown)
            {
                return -1;
            }

            return this.Value.Value.CompareTo(other.Value);
        }

        /// <summary>
        /// These use lifted nullable comparison, so each returns false when either side is unknown,
        /// unlike CompareTo.
        /// </summary>
        public static bool operator <(OccurrenceNumber a, OccurrenceNumber b) => a.Value < b.Value;

        public static bool operator >(OccurrenceNumber a, OccurrenceNumber b) => a.Value > b.Value;

        /// <summary>
        /// Casting an unknown occurrence throws InvalidOperationException because it reads
        /// Nullable.Value.
        /// </summary>
        public static explicit operator int(OccurrenceNumber value) => value.Value.Value;
    }
}
