/*
 * Exposes these rows as an ICachedLookUpTable. LookUpRows hands out Rows through IEnumerable
 * covariance, and FindByKey treats the key as the record id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDSMFourMHRSTable : RecordIdTable<LookUpICDDSMFourMHRSRow>, ICachedLookUpTable
    {
        public override LookUpICDDSMFourMHRSRow NewRow(object[] values)
        {
            return new LookUpICDDSMFourMHRSRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
