/*
 * An immutable snapshot of the facts that decide whether an incoming value may overwrite a record
 * field. Create collects them from the element's update rule, the record's saved status, the
 * field's current value and the incoming value, and it flags nullifier markers. IsNotUpdatable
 * combines the flags into a single decision, which LayoutElementProcessor checks before writing.
 * Equality and hashing come from the ValueObject base through EqualsCore and GetHashCodeCore, and
 * they cover all eleven stored flags.
 */
using CSharpFunctionalExtensions;

namespace LORLANIX.ClientInterfaces
{
    public class LayoutElementProcessFlags : ValueObject<LayoutElementProcessFlags>
    {
        /// <summary>
        /// In HL7 mode a value of exactly two double-quote characters counts as a nullifier.
        /// Otherwise a tilde does.
        /// </summary>
        const string HL7_FIELD_NULLIFIER = "\"\"";
        const string BI_FIELD_NULLIFIER = "~";

        public static LayoutElementProcessFlags Create(
            ILayoutElement element,
            RecordSavedStatus savedStatus,
            string currentValue,
            IncomingValue incomingValue)
        {
            var incomingValueIsBlank = incomingValue.IsEmpty;
            var isSavedBySystem = savedStatus.IsSavedBySystem;
            var isSavedByUser = savedStatus.IsSavedByUser;
            // A current value made only of whitespace counts as absent, which lets WhenBlank and
            // WriteOnce fields be overwritten.
            var currentValueExists = !string.IsNullOrWhiteSpace(currentValue);
            var isUpdatableNever = element.IsUpdatableNever;
            var isUpdatableWhenBlank = element.IsUpdatableWhenBlank;
            var isUpdatableOnlyOnce = element.IsUpdatableOnlyOnce;
            var disallowUpdateIfSavedByHL7 = element.DisallowUpdateIfSavedByHL7;
            var disallowUpdateIfSavedByBI = element.DisallowUpdateIfSavedByBI;
            var isHL7 = incomingValue.IsHL7;
            // The HL7 marker is compared without trimming, so a padded one does not match.
            var isValueHL7FieldNullifier = isHL7 && incomingValue.Value == HL7_FIELD_NULLIFIER;

            // For non-HL7 input the value is trimmed first, so " ~ " still counts. Both kinds set
            // the same flag, whatever its name.
            if (!isHL7 && incomingValue.Value.Trim() == BI_FIELD_NULLIFIER)
            {
                isValueHL7FieldNullifier = true;
            }

            return new LayoutElementProcessFlags(
                incomingValueIsBlank,
                isSavedBySystem,
                isSavedByUser,
                currentValueExists,
                isUpdatableNever,
                isUpdatableWhenBlank,
                isUpdatableOnlyOnce,
                disallowUpdateIfSavedByHL7,
                disallowUpdateIfSavedByBI,
                isHL7,
                isValueHL7FieldNullifier);
        }

        private LayoutElementProcessFlags(
            bool incomingValueIsBlank,
            bool isSavedBySystem,
            bool isSavedByUser,
            bool currentValueExists,
            bool isUpdatableNever,
            bool isUpdatableWhenBlank,
            bool isUpdatableOnlyOnce,
            bool disallowUpdateIfSavedByHL7,
            bool disallowUpdateIfSavedByBI,
            bool isHL7,
            bool isValueHL7FieldNullifier)
        {
            IncomingValueIsBlank = incomingValueIsBlank;
            IsSavedBySystem = isSavedBySystem;
            IsSavedByUser = isSavedByUser;
            CurrentValueExists = currentValueExists;
            IsUpdatableNever = isUpdatableNever;
            IsUpdatableWhenBlank = isUpdatableWhenBlank;
            IsUpdatableOnlyOnce = isUpdatableOnlyOnce;
            DisallowUpdateIfSavedByHL7 = disallowUpdateIfSavedByHL7;
            DisallowUpdateIfSavedByBI = disallowUpdateIfSavedByBI;
            IsHL7 = isHL7;
            IsValueHL7FieldNullifier = isValueHL7FieldNullifier;
        }

        public bool IncomingValueIsBlank { get; }
        public bool IsSavedBySystem { get; }
        public bool IsSavedByUser { get; }
        public bool CurrentValueExists { get; }
        public bool IsUpdatableNever { get; }
        public bool IsUpdatableWhenBlank { get; }
        public bool IsUpdatableOnlyOnce { get; }
        public bool DisallowUpdateIfSavedByHL7 { get; }
        public bool DisallowUpdateIfSavedByBI { get; }
        public bool IsHL7 { get; }
        public bool IsNotHL7 => !IsHL7;

        public bool IsValueHL7FieldNullifier { get; }

        public bool IsNotUpdatable
        {
            get
            {
                // A blank incoming value always blocks the update. A user-saved record blocks
                // Never, blocks WriteOnce, and blocks WhenBlank once a value exists. A
                // system-saved record blocks WriteOnce only when a value exists. Any saved record
                // blocks DisallowIfSavedByHL7. For example, a system-saved WriteOnce field holding
                // "X" is blocked, while the same field holding "" accepts a non-blank value.
                var notUpdatable =
                    IsSavedByUser && IsUpdatableNever ||
                        IsSavedByUser && IsUpdatableWhenBlank && CurrentValueExists ||
                        IsSavedByUser && IsUpdatableOnlyOnce ||
                        IsSavedBySystem && IsUpdatableOnlyOnce && CurrentValueExists ||
                        (IsSavedBySystem || IsSavedByUser) && DisallowUpdateIfSavedByHL7 ||
                        IncomingValueIsBlank;
                return notUpdatable;
            }
        }

        protected override bool EqualsCore(LayoutElementProcessFlags other)
        {
            return IncomingValueIsBlank == other.IncomingValueIsBlank &&
                IsSavedBySystem == other.IsSavedBySystem &&
                IsSavedByUser == other.IsSavedByUser &&
                CurrentValueExists == other.CurrentValueExists &&
                IsUpdatableNever == other.IsUpdatableNever &&
                IsUpdatableWhenBlank == other.IsUpdatableWhenBlank &&
                IsUpdatableOnlyOnce == other.IsUpdatableOnlyOnce &&
                DisallowUpdateIfSavedByHL7 == other.DisallowUpdateIfSavedByHL7 &&
                DisallowUpdateIfSavedByBI == other.DisallowUpdateIfSavedByBI &&
                IsHL7 == other.IsHL7 &&
                IsValueHL7FieldNullifier == other.IsValueHL7FieldNullifier;
        }

        protected override int GetHashCodeCore()
        {
            // The hash XORs a constant with each flag's hash. Equal flag sets therefore always
            // hash alike, which keeps it consistent with EqualsCore.
            return
                987 ^
                IncomingValueIsBlank.GetHashCode() ^
                IsSavedBySystem.GetHashCode() ^
                IsSavedByUser.GetHashCode() ^
                CurrentValueExists.GetHashCode() ^
                IsUpdatableNever.GetHashCode() ^
                IsUpdatableWhenBlank.GetHashCode() ^
                IsUpdatableOnlyOnce.GetHashCode() ^
                DisallowUpdateIfSavedByHL7.GetHashCode() ^
                DisallowUpdateIfSavedByBI.GetHashCode() ^
                IsHL7.GetHashCode() ^
                IsValueHL7FieldNullifier.GetHashCode();
        }
    }
}
