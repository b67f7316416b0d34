using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Exposes diagnosis rows as an ICachedLookUpTable. LookUpRows hands out Rows through
    /// IEnumerable covariance, and FindByKey looks the key up as a record id.
    /// </summary>
    public class LookUpICDDiagnosis10Table : RecordIdTable<LookUpICDDiagnosis10Row>, ICachedLookUpTable
    {
        public override LookUpICDDiagnosis10Row NewRow(object[] values)
        {
            return new LookUpICDDiagnosis10Row(values);
        }

        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
