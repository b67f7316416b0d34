/*
 * NewRow builds one LookUpDEFStatusRegionLinkRow from each raw value array; everything else comes
 * from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpDEFStatusRegionLinkTable : LookUpRegionLinkTable<LookUpDEFStatusRegionLinkRow>
    {
        public override LookUpDEFStatusRegionLinkRow NewRow(object[] values)
        {
            return new LookUpDEFStatusRegionLinkRow(values);
        }
    }
}
