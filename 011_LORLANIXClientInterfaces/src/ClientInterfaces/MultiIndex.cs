namespace LORLANIX.ClientInterfaces
{
    using System;
    using System.Diagnostics;

    using CSharpFunctionalExtensions;

    /// <summary>
    /// <para>
    /// Represents a field position that is identified by either the word STANDARD, PROFILE or by Integer value. 
    /// </para>
    /// <para>
    /// The integer value designates which Multi-Occurrence list a field belongs to <br/>
    /// STANDARD and PROFILE are special multi-index values that indicate a field does not belong to a list 
    /// </para>
    /// </summary>    
    [Immutable]
    public class MultiIndex : ValueObject<MultiIndex>, IComparable<MultiIndex>
    {
        // special values
        public static readonly MultiIndex Indeterminate = new MultiIndex(-99);

        public static readonly MultiIndex Profile = new MultiIndex(-1);

        public static readonly MultiIndex Standard = new MultiIndex(0);

        public bool IsIndeterminate => (object)this == Indeterminate;

        public bool IsProfile => (object)this == Profile;

        public bool IsStandard => (object)this == Standard;

        public bool IsMultiForm => this.Value > 0;

        /// <summary>
        /// The integer for a multi-occurrence list index
        /// <br/> Special index values STANDARD and PROFILE denote fields that are in the DAD Profile or Standard 
        /// </summary>        
        public int Value { get; }

        [DebuggerStepThrough]
        private MultiIndex(int value)
        {
            this.Value = value;
        }

        public static MultiIndex Create(int multiIndexValue)
        {
            if (multiIndexValue == -99)
            {
                return Indeterminate;
            }

            if (multiIndexValue < -1)
            {
                throw new InvalidOperationException();
            }

            if (multiIndexValue == -1)
            {
                return Profile;
            }

            if (multiIndexValue == 0)
            {
                return Standard;
            }

            return new MultiIndex(multiIndexValue);
        }

        public override string ToString() => $"{this.Value}";

        protected override bool EqualsCore(MultiIndex other) => this.Value == other.Value;

        protected override int GetHashCodeCore() => this.Value.GetHashCode();

        public int CompareTo(MultiIndex other) => this.Value.CompareTo(other.Value);

        public static explicit operator MultiIndex(int value) => Create(value);

        public static implicit operator int(MultiIndex value) => value.Value;
    }
}
