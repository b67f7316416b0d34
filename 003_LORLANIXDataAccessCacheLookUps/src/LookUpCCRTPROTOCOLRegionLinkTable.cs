/*
 * NewRow builds one LookUpCCRTPROTOCOLRegionLinkRow from each raw value array; everything else is
 * inherited from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpCCRTPROTOCOLRegionLinkTable : LookUpRegionLinkTable<LookUpCCRTPROTOCOLRegionLinkRow>
    {
        public override LookUpCCRTPROTOCOLRegionLinkRow NewRow(object[] values)
        {
            return new LookUpCCRTPROTOCOLRegionLinkRow(values);
        }
    }
}
