/*
 * Links SensitvityLevel records to regions: the constructor converts position 0 to the record id
 * and position 1 to the linked region id, and the table's NewRow override returns one such row for
 * each raw value array.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpSensitvityLevelRegionLinkRow : LookUpRegionLinkRow, ICachedLookUpRegionLinkRow
    {
        public LookUpSensitvityLevelRegionLinkRow(object[] values)
        {
            RecordId = Convert.ToInt32(GetValue(values, 0));
            RegionLink = Convert.ToInt32(GetValue(values, 1));
        }
    }
    public class LookUpSensitvityLevelRegionLinkTable : LookUpRegionLinkTable<LookUpSensitvityLevelRegionLinkRow>, ICachedLookUpRegionLinkTable
    {
        public override LookUpSensitvityLevelRegionLinkRow NewRow(object[] values)
        {
            return new LookUpSensitvityLevelRegionLinkRow(values);
        }
    }
}
