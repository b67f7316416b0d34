namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess.Cache.LookUps;

    /// <summary>
    /// Occurrence types:  W = Other_1, X = Other 2, Y = Other 3 
    /// Occurrence1 : Main = M    The patient's main or primary program for the episode of the service.
    /// Occurrence2 : Other_1 = W
    /// Occurrence3 : Other_2 = X
    /// Occurrence4 : Other_3 = Y
    /// 
    /// CV# 13000
    /// 
    /// </summary>
    public static class cDefaultPatientServiceType
    {
        /// <summary>
        /// checkID is not used; the default depends only on the occurrence number.
        /// </summary>
        public static void Execute(IFieldElement fieldElement, long checkID)
        {
            string validateCode = "";

            // Occurrences 1 to 4 map to M, W, X and Y; any other occurrence sets no default.
            if (fieldElement.OccurrenceNumber == 1)
            {
                validateCode = "M";
            }
            else if (fieldElement.OccurrenceNumber == 2)
            {
                validateCode = "W";
            }

            if (fieldElement.OccurrenceNumber == 3)
            {
                validateCode = "X";
            }

            if (fieldElement.OccurrenceNumber == 4)
            {
                validateCode = "Y";
            }

            if (!string.IsNullOrWhiteSpace(validateCode))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElement, validateCode);
                ICachedLookUpRow lookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);
                // The field is written only when the record ID actually changes, so an equal value
                // is not set again.
                if (lookUpRow != null && fieldElement[eFieldValueKey.System] != lookUpRow.RecordId.ToString())
                {
                    fieldElement[eFieldValueKey.System] = lookUpRow.RecordId.ToString();
                }
            }
        }
    }
}
