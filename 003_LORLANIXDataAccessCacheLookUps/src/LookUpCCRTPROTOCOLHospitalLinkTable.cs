/*
 * NewRow builds one LookUpCCRTPROTOCOLHospitalLinkRow from each raw value array; everything else
 * is inherited from LookUpHospitalLinkTable.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public class  LookUpCCRTPROTOCOLHospitalLinkTable : LookUpHospitalLinkTable<LookUpCCRTPROTOCOLHospitalLinkRow>
    {
        public override LookUpCCRTPROTOCOLHospitalLinkRow NewRow(object[] values)
        {
            return new LookUpCCRTPROTOCOLHospitalLinkRow(values);
        }
    }
}
