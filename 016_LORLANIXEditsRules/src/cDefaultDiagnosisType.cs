/*
 * Picks a default diagnosis type validation code from the occurrence number and the diagnosis
 * code. It then looks up the matching cached look-up row and stores that row's record ID as the
 * field's System value. The occurrence rule wins over the code rules, and the letter-code rule is
 * tested before the leading-digit rule. When no rule matches or no row is found, the field is left
 * as it was.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess.Cache.LookUps;
    using LORLANIX.DataAccess;

    /// <summary>
    /// Occurrence types:
    /// Occurrence1 : Most Responsible  = M
    /// Codes U98, U99, V (numeral >= 1), W, X, Y (numeral <= 98) and U077 = 9
    /// Codes starting with 8 or 9 = 4
    /// </summary>
    public static class cDefaultDiagnosisType
    {

        public static void Execute(IFieldElement fieldElement, string checkID)
        {
            if (checkID.Length == 0)
                return;

            string firstChar = cCommonMethods.Left(checkID, 1).ToUpper();
            string first3Chars = cCommonMethods.Left(checkID, 3).ToUpper();

            // The numeral comes from SubString(checkID, 1, 2) and only the V and Y tests read it.
            // For example, a Y code whose numeral parses to 99 gets no code from the letter rule.
            int charNumeral = cCommonMethods.ParseInteger(cCommonMethods.SubString(checkID, 1, 2));

            string validateCode = "";

            if (fieldElement.OccurrenceNumber == 1)
            {
                validateCode = "M";
            }
            else if (first3Chars == "U98" || first3Chars == "U99"
                || (firstChar == "V" && charNumeral >= 1)
                || firstChar == "W"
                || firstChar == "X"
                || (firstChar == "Y" && charNumeral <= 98)
                || checkID.ToUpper() == "U077")
            {
                validateCode = "9";
            }
            else if (firstChar == "8" || firstChar == "9")
            {
                // Only codes whose first character is 8 or 9 reach this branch, so occurrence 2,
                // code 8123 gets 4.
                validateCode = "4";
            }

            if (!string.IsNullOrWhiteSpace(validateCode))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElement, validateCode);
                ICachedLookUpRow lookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);
                if (lookUpRow != null)
                {
                    fieldElement[eFieldValueKey.System] = lookUpRow.RecordId.ToString();
                }
            }
        }
    }
}
