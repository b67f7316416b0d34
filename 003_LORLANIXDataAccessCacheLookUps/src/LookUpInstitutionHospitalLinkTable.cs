/*
 * NewRow builds one LookUpInstitutionHospitalLinkRow from each raw value array; everything else is
 * inherited from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpInstitutionHospitalLinkTable : LookUpHospitalLinkTable<LookUpInstitutionHospitalLinkRow>
    {
        public override LookUpInstitutionHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpInstitutionHospitalLinkRow(values);
        }
    }
}
