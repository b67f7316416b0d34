using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// VALREFEN diagnosis table exposed through ICachedLookUpTable so the shared search helpers apply.
    /// </summary>
    public class LookUpICDDiagnosisVALREFENTable : RecordIdTable<LookUpICDDiagnosisVALREFENRow>, ICachedLookUpTable
    {
        public override LookUpICDDiagnosisVALREFENRow NewRow(object[] values)
        {
            return new LookUpICDDiagnosisVALREFENRow(values);
        }

        /// <summary>
        /// Exposes the rows as the common interface.
        /// </summary>
        public IEnumerable<ICachedLookUpRow> LookUpRows => Rows;

        /// <summary>
        /// Looks up by record id and delegates to FindByRecordId.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key);
        }
    }
}
