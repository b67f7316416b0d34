/*
 * Builds one region link row from a value array: position 0 becomes RecordId and position 1 the
 * integer RegionLink.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpMBTransferFacilityRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpMBTransferFacilityRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
}
