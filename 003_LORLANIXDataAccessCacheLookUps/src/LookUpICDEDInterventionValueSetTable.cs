using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Exposes intervention value-set rows as an ICachedLookUpTable. LookUpRows hands out Rows
    /// through IEnumerable covariance, and FindByKey treats the key as the record id.
    /// </summary>
    public class LookUpICDEDInterventionValueSetTable : RecordIdTable<LookUpICDEDInterventionValueSetRow>, ICachedLookUpTable
    {
        public override LookUpICDEDInterventionValueSetRow NewRow(object[] values)
        {
            return new LookUpICDEDInterventionValueSetRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
