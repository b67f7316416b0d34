namespace LORLANIX.ClientInterfaces
{
    using System;

    using CSharpFunctionalExtensions;

    /// <summary>
    /// A <see cref="MultiIndexOccurrencePair"/> is the combination of a <see cref="MultiIndex"/> and an <see cref="OccurrenceNumber"/> 
    /// <para>
    /// <see cref="MultiIndex"/> determines the listing within the DAD. 
    /// It is the integer value (positive) that comes after MULTI in the field key <br />
    /// e.g.: Diagnosis listing in a DAD DBID1 database is <br />
    /// FK1U20051U200_Diagnosis, FK1U20051U201_Diagnosis, FK1U20051U202_Diagnosis <br />
    /// </para>
    /// <para>
    /// <see cref="OccurrenceNumber"/> is the occurrence from a RIU file that contains multiple 
    /// occurrences of a particular fieldkey. <br />
    /// e.g.: your data file contains 20 diagnoses codes <br />
    /// </para>
    /// </summary>
    [Immutable]
    public class MultiIndexOccurrencePair : ValueObject<MultiIndexOccurrencePair>, IComparable<MultiIndexOccurrencePair>
    {
        public static MultiIndexOccurrencePair Create(MultiIndex multiIndex, OccurrenceNumber occurrence, bool isKeyed = false, bool isSpecialKeyed = false)
        {
            if (multiIndex == null)
            {
                throw new ArgumentNullException(nameof(multiIndex));
            }

            if (multiIndex == MultiIndex.Indeterminate && multiIndex.IsProfile && occurrence.IsKnown)
            {
                if (occurrence.Value != 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(occurrence), "For non-multi occurrence fields, occurrence number must equal 1.");
                }
            }

            if (multiIndex.IsStandard && occurrence.IsKnown)
            {
                if (occurrence.Value != 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(occurrence), "For non-multi occurrence fields, occurrence number must equal 1.");
                }
            }

            if (isKeyed && multiIndex.Value < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(isKeyed), $"Only multi-occurrence fields can have occurrence keys.");
            }

            return new MultiIndexOccurrencePair(multiIndex, occurrence, isKeyed, isSpecialKeyed);
        }

        private MultiIndexOccurrencePair(MultiIndex multiIndex, OccurrenceNumber occurrence, bool isKeyed, bool isSpecialKeyed)
        {
            this.MultiIndex = multiIndex;
            this.Occurrence = occurrence;
            this.IsKeyed = isKeyed;
            this.IsSpecialKeyed = isSpecialKeyed;
        }

        /// <summary>
        /// The designated list for the field, also called the multi-occurrence value for a field. As found in the layout's SetID field
        /// </summary>
        public MultiIndex MultiIndex { get; }

        public OccurrenceNumber Occurrence { get; }

        public bool IsKeyed { get; }

        public bool IsSpecialKeyed { get; }

        /// <summary>
        /// Is this field part of a multi-occurrence list?
        /// </summary>
        public bool IsMultiOccurrence => MultiIndex.IsMultiForm;

        public override string ToString() => $"({MultiIndex},{Occurrence})";

        protected override bool EqualsCore(MultiIndexOccurrencePair other) => this.MultiIndex == other.MultiIndex && this.Occurrence == other.Occurrence;

        protected override int GetHashCodeCore() => this.MultiIndex.GetHashCode() ^ Occurrence.GetHashCode();

        public int CompareTo(MultiIndexOccurrencePair other)
        {
            int comparison = this.MultiIndex.CompareTo(other.MultiIndex);

            if (comparison == 0)
            {
                comparison = this.Occurrence.CompareTo(other.Occurrence);
            }

            return comparison;
        }
    }
}
