/*
 * Picks a default problem type validation code from the occurrence number and the problem code,
 * then writes the matching cached row's record ID into the field's System value. The first
 * occurrence always gets M. Later occurrences get 9 only for the listed U, V, W, X and Y codes,
 * and any other code leaves the field unchanged.
 */
namespace LORLANIX.EditsRules
{
    using System;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess.Cache.LookUps;

    /// <summary>
    /// Occurrence types:  M = ProblemTypes.Metric, 9 = ProblemTypes.NonMetric
    /// CV# 19600
    /// 
    /// </summary>
    public static class cDefaultProblemType
    {
        public static void Execute(IFieldElement fieldElement, string checkID)
        {
            if (checkID.Length == 0)
                return;

            string firstChar = cCommonMethods.Left(checkID, 1).ToUpper();
            string first3Chars = cCommonMethods.Left(checkID, 3).ToUpper();

            // The numeral comes from SubString(checkID, 1, 2) and only the V and Y tests read it.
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


            if (!string.IsNullOrWhiteSpace(validateCode))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElement, validateCode);
                ICachedLookUpRow lookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);
                // With no matching row, the existing System value is kept.
                if (lookUpRow != null)
                    fieldElement[eFieldValueKey.System] = lookUpRow.RecordId.ToString();
            }
        }
    }
}
