/*
 * Produces state results that enable or disable a field, disabling it only when a reference
 * field's ValidateValue equals a given string. The overloads differ in which status and final flag
 * they pass to cStateResult.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DefaultFieldStateHelper : IFieldStateHelper
    {
        /// <summary>
        /// Passes the inputs through unchanged, with the final flag set to false.
        /// </summary>
        public virtual IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, eFieldEnabled enabled, eFieldStatus status)
        {
            return new cStateResult(fieldKey, occurrenceNumber, enabled, status, false);
        }

        public virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value)
        {
            // A null reference field falls back to occurrence 1 and leaves the field enabled.
            int occurrenceNumber = refField !=null ? refField.OccurrenceNumber : 1;
            eFieldEnabled enableStatus = eFieldEnabled.Enable;

            // This is an exact, case-sensitive string comparison; for example, a ValidateValue of
            // "Y" against value "Y" disables the field, while "y" does not.
            if (refField != null && refField.ValidateValue == value)
            {
                enableStatus = eFieldEnabled.Disable;
            }

            return new cStateResult(fieldKey, occurrenceNumber, enableStatus, eFieldStatus.None, false);
        }

        public virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status)
        {
            int occurrenceNumber = refField != null ? refField.OccurrenceNumber : 1;
            eFieldEnabled enableStatus = eFieldEnabled.Enable;

            if (refField != null && refField.ValidateValue == value)
            {
                enableStatus = eFieldEnabled.Disable;
            }

            return new cStateResult(fieldKey, occurrenceNumber, enableStatus, status, false);
        }

        public virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus enableStatus, eFieldStatus disableStatus)
        {
            int occurrenceNumber = refField != null ? refField.OccurrenceNumber : 1;
            eFieldEnabled eStatus = eFieldEnabled.Enable;
            eFieldStatus status = enableStatus;

            // Disabling also swaps in disableStatus, and the final flag is true exactly when the
            // field is disabled.
            if (refField != null && refField.ValidateValue == value)
            {
                eStatus = eFieldEnabled.Disable;
                status = disableStatus;
            }

            return new cStateResult(fieldKey, occurrenceNumber, eStatus, status, (eStatus == eFieldEnabled.Disable));
        }

        /// <summary>
        /// A call that omits clearValue binds to the four-argument overload above, because C#
        /// prefers the candidate that needs no default arguments; this overload runs only when
        /// clearValue is passed explicitly.
        /// </summary>
        public virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status, bool clearValue = false)
        {
            int occurrenceNumber = refField != null ? refField.OccurrenceNumber : 1;
            eFieldEnabled eStatus = eFieldEnabled.Enable;

            if (refField != null && refField.ValidateValue == value)
            {
                eStatus = eFieldEnabled.Disable;
            }

            return new cStateResult(fieldKey, occurrenceNumber, eStatus, status, clearValue);
        }
    }
}
