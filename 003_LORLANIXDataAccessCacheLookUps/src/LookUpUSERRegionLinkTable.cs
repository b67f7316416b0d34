using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpUSERRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpUSERRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpUSERRegionLinkTable : LookUpRegionLinkTable<LookUpUSERRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpUSERRegionLinkRow NewRow(object[] values)
        {
            return new LookUpUSERRegionLinkRow(values);
        }
    }
}
