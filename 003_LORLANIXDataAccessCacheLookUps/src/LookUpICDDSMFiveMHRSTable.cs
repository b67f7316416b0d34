/*
 * Exposes these rows as an ICachedLookUpTable. LookUpRows hands out Rows through IEnumerable
 * covariance, and FindByKey treats the key as the record id.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpICDDSMFiveMHRSTable : RecordIdTable<LookUpICDDSMFiveMHRSRow>, ICachedLookUpTable
    {
        public override LookUpICDDSMFiveMHRSRow NewRow(object[] values)
        {
            return new LookUpICDDSMFiveMHRSRow(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
