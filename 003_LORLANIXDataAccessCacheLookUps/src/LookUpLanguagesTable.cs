/*
 * Typed cache table of language rows that exposes them through the ICachedLookUpTable interface
 * for generic lookup code.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguagesTable : RecordIdTable<LookUpLanguagesRow>, ICachedLookUpTable
    {

        public override LookUpLanguagesRow NewRow(object[] values)
        {
            return new LookUpLanguagesRow(values);
        }
        public IEnumerable<ICachedLookUpRow> LookUpRows
        {
            get
            {
                return Rows;
            }
        }
        /// <summary>
        /// A found row passes the as cast unchanged, because LookUpLanguagesRow implements
        /// ICachedLookUpRow.
        /// </summary>
        public ICachedLookUpRow FindByKey(int key)
        {
            return FindByRecordId(key) as ICachedLookUpRow;
        }
    }
}
