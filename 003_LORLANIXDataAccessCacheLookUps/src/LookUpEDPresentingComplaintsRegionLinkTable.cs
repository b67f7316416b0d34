/*
 * NewRow builds one LookUpEDPresentingComplaintsRegionLinkRow from each raw value array;
 * everything else is inherited from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpEDPresentingComplaintsRegionLinkTable : LookUpRegionLinkTable<LookUpEDPresentingComplaintsRegionLinkRow>
    {
        public override LookUpEDPresentingComplaintsRegionLinkRow NewRow(object[] values)
        {
            return new LookUpEDPresentingComplaintsRegionLinkRow(values);
        }
    }
}
