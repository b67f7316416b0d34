/*
 * Wraps one incoming field value with a flag for HL7 or BI input, and turns each format's
 * nullifier token into a shared instance so that it can be told apart from an ordinary empty
 * value.
 */
namespace LORLANIX.ClientInterfaces
{
    using CSharpFunctionalExtensions;

    [Immutable]
    public class IncomingValue : ValueObject<IncomingValue>
    {
        // performance constants
        private const string HL7_FIELD_NULLIFIER = "\"\"";

        private const string BI_FIELD_NULLIFIER = "~";

        public static readonly IncomingValue HL7Nullifier = new IncomingValue(isHL7: true, HL7_FIELD_NULLIFIER);

        public static readonly IncomingValue BINullifier = new IncomingValue(isHL7: false, BI_FIELD_NULLIFIER);

        public bool IsHL7 { get; }

        public string Value { get; }

        public bool IsEmpty => !this.IsNullifier && this.Value == string.Empty;

        /// <summary>
        /// The reference checks work because Create returns the static instances for nullifier
        /// tokens and the constructor is private. For example, Create(false, "~") gives
        /// BINullifier, while Create(true, "~") gives an ordinary value.
        /// </summary>
        public bool IsNullifier => (object)this == HL7Nullifier || (object)this == BINullifier;

        private IncomingValue(bool isHL7, string value)
        {
            this.IsHL7 = isHL7;
            this.Value = value;
        }

        public static IncomingValue Create(bool isHL7, string? value)
        {
            if (isHL7 && value == HL7_FIELD_NULLIFIER)
            {
                return HL7Nullifier;
            }

            if (!isHL7 && value == BI_FIELD_NULLIFIER)
            {
                return BINullifier;
            }

            // A null value becomes an empty string, so IsEmpty is true for it.
            return new IncomingValue(isHL7, value ?? string.Empty);
        }

        public override string ToString() => this.Value ?? "";

        protected override bool EqualsCore(IncomingValue other) => this.IsHL7 == other.IsHL7 && this.Value == other.Value;

        protected override int GetHashCodeCore() => this.IsHL7.GetHashCode() ^ this.Value.GetHashCode();

        public static implicit operator string(IncomingValue value) => value.Value;
    }
}
