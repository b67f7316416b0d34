/*
 * Table of region link rows. It indexes record ids one-to-many, so a single record can carry
 * several region links, and it exposes its rows through the region-link interface.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public abstract class LookUpRegionLinkTable<T> : CachedTable<T>, ICachedLookUpRegionLinkTable
        where T : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        private readonly OneToManyIndex<int, T> recordIdIndex;

        public LookUpRegionLinkTable()
        {
            // One-to-many rather than unique, because several link rows may share the same record
            // id.
            recordIdIndex = IndexFactory.OneToMany(this, r => r.RecordId);
        }

        public IEnumerable<ICachedLookUpRegionLinkRow> RegionLinkRows => Rows;

        public IEnumerable<ICachedLookUpRegionLinkRow> FindByRecordId(int recordId)
        {
            return recordIdIndex.Find(recordId);
        }
    }
}
