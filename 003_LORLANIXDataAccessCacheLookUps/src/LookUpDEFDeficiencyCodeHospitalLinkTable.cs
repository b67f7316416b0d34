/*
 * NewRow builds one LookUpDEFDeficiencyCodeHospitalLinkRow from each raw value array; everything
 * else is inherited from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpDEFDeficiencyCodeHospitalLinkTable : LookUpHospitalLinkTable<LookUpDEFDeficiencyCodeHospitalLinkRow>
    {
        public override LookUpDEFDeficiencyCodeHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpDEFDeficiencyCodeHospitalLinkRow(values);
        }
    }
}
