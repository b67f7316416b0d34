/*
 * Counts how many occurrences of a repeating field hold a value and writes that count, as text,
 * into the System value of the first element of a separate count field. The number of occurrence
 * slots is the number of field edits on the occurrence field. The data type of occurrence 1 of the
 * counted field decides what counts as populated.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class assigns how many fields in an occurrence instance are populated.
    /// </summary>
    public static class cSetOccurrenceHeaderCount
    {
        /// <summary>
        /// Executes the specified method to count occurrences.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="fieldKey">The field key.</param>
        /// <param name="occurrenceFieldKey">The occurrence field key.</param>
        /// <param name="occCountFieldKey">The occurrence countfield key.</param>
        public static void Execute(IModule module, string fieldKey, string occurrenceFieldKey, string occCountFieldKey)
        {
            // Zero slots skip the loop below and store "0".
            int totalOccurrences = module.Fields[occurrenceFieldKey].FieldEdits().Count;
            eFieldDataType fieldDataType = module.GetFieldElement(fieldKey, 1).FieldDetail.FieldDataType;

            if (totalOccurrences == 1 && !HasValidOccurrenceValue(module, fieldKey, 1, fieldDataType))
            {
                module.Fields[occCountFieldKey].FieldElements[1][eFieldValueKey.System] = "0";
                return;
            }

            int populatedOccurrences = 0;
            // Populated slots are counted wherever they are, so with five slots where only 1 and 3
            // are filled, the stored count is 2.
            for (int occurrence = 1; occurrence <= totalOccurrences; occurrence++)
            {
                if (HasValidOccurrenceValue(module, fieldKey, occurrence, fieldDataType))
                {
                    populatedOccurrences++;
                }
            }

            module.Fields[occCountFieldKey].FieldElements[1][eFieldValueKey.System] = populatedOccurrences.ToString();
        }

        private static bool HasValidOccurrenceValue(IModule module, string fieldKey, int occurrenceNumber, eFieldDataType fieldDataType)
        {
            string value = module.Fields[fieldKey].FieldElements[occurrenceNumber][eFieldValueKey.System];

            switch (fieldDataType)
            {
                case eFieldDataType.VarChar:
                case eFieldDataType.Text:
                    // Text types count as populated only when they hold non-whitespace characters.
                    return !string.IsNullOrWhiteSpace(value);
                case eFieldDataType.Date:
                    return cCommonMethods.IsDate(value);
                default:
                    // Other types count as populated only when their parsed long value is above
                    // zero.
                    return cCommonMethods.ParseLong(value) > 0;
            }
        }
    }
}
