/*
 * NewRow builds one LookUpCCTopographysHospitalLinkRow from each raw value array; everything else
 * comes from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpCCTopographysHospitalLinkTable : LookUpHospitalLinkTable<LookUpCCTopographysHospitalLinkRow>
    {
        public override LookUpCCTopographysHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpCCTopographysHospitalLinkRow(values);
        }
    }
}
