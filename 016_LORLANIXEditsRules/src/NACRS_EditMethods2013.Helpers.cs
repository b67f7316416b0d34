using System.Collections.Generic;
using System.Text.RegularExpressions;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // Private helpers NACRS_EditMethods2013 calls but the repo declares nowhere; written from their callers.
    public partial class NACRS_EditMethods2013
    {
        /// <summary>
        /// Raises messageKey on each non-blank entry of fields (the second list passed, the clusters after the problem codes) that does not match pattern.
        /// Occurrence 0 checks every entry, any other non-negative occurrence is a 0-based index (as the sibling W127 edits).
        /// </summary>
        private void CheckPattern(IMessages messages, string messageKey, List<IFieldEdit> otherFields, List<IFieldEdit> fields, int occurrenceNumber, string pattern)
        {
            List<IFieldEdit> checkedFields = occurrenceNumber == 0 ? fields
                : (occurrenceNumber > 0 && occurrenceNumber < fields.Count ? new List<IFieldEdit> { fields[occurrenceNumber] } : new List<IFieldEdit>());
            foreach (IFieldEdit field in checkedFields)
            {
                string value = field.ValidateValue.Trim();
                if (value.Length > 0 && !Regex.IsMatch(value, pattern))
                    messages.Create(messageKey, field);
            }
        }

        /// <summary>
        /// The 45a36 check is declared nowhere in the repo (its siblings 45a30-45a35 each test their own code pair), so,
        /// like the other rules whose implementation is missing, it raises nothing.
        /// </summary>
        private bool CheckProblemCode_45a36(IMessages messages, string ambulatoryModuleLevel, IFieldEdit problemCode, List<IFieldEdit> problemCodes)
        {
            return false;
        }
    }
}
