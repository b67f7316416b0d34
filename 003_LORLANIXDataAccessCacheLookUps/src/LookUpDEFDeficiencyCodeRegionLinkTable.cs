/*
 * NewRow builds one LookUpDEFDeficiencyCodeRegionLinkRow from each raw value array; everything
 * else is inherited from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFDeficiencyCodeRegionLinkTable : LookUpRegionLinkTable<LookUpDEFDeficiencyCodeRegionLinkRow>
    {
        public override LookUpDEFDeficiencyCodeRegionLinkRow NewRow(object[] values)
        {
            return new LookUpDEFDeficiencyCodeRegionLinkRow(values);
        }
    }
}
