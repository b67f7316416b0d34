/*
 * NewRow builds one LookUpCCTopographysRegionLinkRow from each raw value array; everything else is
 * inherited from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCTopographysRegionLinkTable : LookUpRegionLinkTable<LookUpCCTopographysRegionLinkRow>
    {
        public override LookUpCCTopographysRegionLinkRow NewRow(object[] values)
        {
            return new LookUpCCTopographysRegionLinkRow(values);
        }
    }
}
