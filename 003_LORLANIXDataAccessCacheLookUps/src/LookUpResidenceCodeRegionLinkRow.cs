/*
 * Defines only the region link row, which reads RecordId and RegionLink by position and converts a
 * null value to 0.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpResidenceCodeRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow, ICachedRecordIdRow, ICachedRow
    {
        public LookUpResidenceCodeRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
}
