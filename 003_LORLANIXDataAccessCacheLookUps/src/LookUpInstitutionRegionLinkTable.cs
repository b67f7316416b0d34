/*
 * NewRow builds one LookUpInstitutionRegionLinkRow from each raw value array; everything else
 * comes from LookUpRegionLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class LookUpInstitutionRegionLinkTable : LookUpRegionLinkTable<LookUpInstitutionRegionLinkRow>
    {
        public override LookUpInstitutionRegionLinkRow NewRow(object[] values)
        {
            return new LookUpInstitutionRegionLinkRow(values);
        }
    }
}
