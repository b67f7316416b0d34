/*
 * Maps a two-value array to a region-link row: index 0 becomes the integer record id and index 1
 * the integer RegionLink.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpLanguageIRRSRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpLanguageIRRSRegionLinkRow(object[] values)
        {
            this.RecordId = Convert.ToInt32(GetValue(values, 0));
            this.RegionLink = Convert.ToInt32(GetValue(values, 1));
        }


    }
}
