/*
 * Caches LookUpMISCodesRow objects and adapts them to ICachedLookUpTable: NewRow builds a row from
 * a value array, LookUpRows exposes the base Rows, and FindByKey looks the key up as a record id.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMISCodesTable : RecordIdTable<LookUpMISCodesRow>, ICachedLookUpTable
    {
        #region ICachedRow Methods

        public override LookUpMISCodesRow NewRow(object[] values)
        {
            return new LookUpMISCodesRow(values);
        }

        #endregion ICachedRow Methods

        #region ICachedLookUpTable Methods

        public IEnumerable<ICachedLookUpRow> LookUpRows { get { return Rows; } }

        public ICachedLookUpRow FindByKey(Int32 key)
        {
            return FindByRecordId(key);
        }

        #endregion ICachedLookUpTable Methods
    }
}
