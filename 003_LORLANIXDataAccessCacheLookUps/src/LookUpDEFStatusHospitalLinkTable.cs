/*
 * NewRow builds one LookUpDEFStatusHospitalLinkRow from each raw value array; everything else is
 * inherited from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpDEFStatusHospitalLinkTable : LookUpHospitalLinkTable<LookUpDEFStatusHospitalLinkRow>
    {
        public override LookUpDEFStatusHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpDEFStatusHospitalLinkRow(values);
        }
    }
}
