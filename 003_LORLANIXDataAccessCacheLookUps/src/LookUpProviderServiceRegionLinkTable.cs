/*
 * Builds region link rows from two positional values, RecordId and RegionLink. The typed region
 * link table uses NewRow to create them.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpProviderServiceRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpProviderServiceRegionLinkRow(object[] values)
        {
            // A null value in either column converts to 0 rather than raising an error.
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }

    public class LookUpProviderServiceRegionLinkTable : LookUpRegionLinkTable<LookUpProviderServiceRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpProviderServiceRegionLinkRow NewRow(object[] values)
        {
            return new LookUpProviderServiceRegionLinkRow(values);
        }
    }
}
