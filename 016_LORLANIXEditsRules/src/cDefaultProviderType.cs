/*
 * Sets the first occurrence's provider type to the cached look-up row for validation code M when
 * either the provider ID or the service ID is positive. Other occurrences, and cases with no
 * matching row, leave the field untouched.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess.Cache.LookUps;

    /// <summary>
    /// Occurrence types:  
    /// 19870
    /// </summary>
    public static class cDefaultProviderType
    {
        public static void Execute(IFieldElement fieldElement, long providerID, long serviceID)
        {
            if (providerID == 0 && serviceID == 0)
                return;

            string validateCode = "";

            if (fieldElement.OccurrenceNumber == 1)
            {
                // If both IDs are negative they pass the zero check above but get no code here, so
                // nothing is written.
                if (providerID > 0 || serviceID > 0)
                    validateCode = "M";
            }

            if (!string.IsNullOrWhiteSpace(validateCode))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElement, validateCode);
                ICachedLookUpRow lookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);
                if (lookUpRow != null)
                    fieldElement[eFieldValueKey.System] = lookUpRow.RecordId.ToString();
            }
        }
    }
}
