using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class sets the transfer facility record from its validation code;
    /// the record is cleared when no matching look up is found.
    /// </summary>
    public static class cDefaultTransferFacilityMADE
    {
        public static void Execute(IFieldElement fieldElement, string facility)
        {
            if (fieldElement == null)
                return;

            // A blank facility leaves the existing record ID untouched, while a facility with no
            // match clears it.
            if (string.IsNullOrWhiteSpace(facility))
                return;

            CachedQuery query = new CachedQueryFactory().CreateQuery(fieldElement, facility);
            ICachedLookUpRow lookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);

            // When no look up row is found the record ID is set to empty.
            fieldElement[eFieldValueKey.System] = lookUpRow?.RecordId.ToString() ?? "";
        }
    }
}
