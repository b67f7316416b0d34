/*
 * Typed cache table of IRRS language rows that exposes them through the ICachedLookUpTable
 * interface for generic lookup code.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSTable : RecordIdTable<LookUpLanguageIRRSRow>, ICachedLookUpTable
    {
        public override LookUpLanguageIRRSRow NewRow(object[] values)
        {
            return new LookUpLanguageIRRSRow(values);
        }
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }
        /// <summary>
        /// A found row passes the as cast unchanged, because LookUpLanguageIRRSRow implements
        /// ICachedLookUpRow.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key) as ICachedLookUpRow;
        }
    }
}
