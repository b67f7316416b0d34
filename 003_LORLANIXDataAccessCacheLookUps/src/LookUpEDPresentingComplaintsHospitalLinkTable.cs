/*
 * NewRow builds one LookUpEDPresentingComplaintsHospitalLinkRow from each raw value array;
 * everything else is inherited from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpEDPresentingComplaintsHospitalLinkTable : LookUpHospitalLinkTable<LookUpEDPresentingComplaintsHospitalLinkRow>
    {
        public override LookUpEDPresentingComplaintsHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpEDPresentingComplaintsHospitalLinkRow(values);
        }
    }
}
