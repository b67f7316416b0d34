/*
 * Builds the AdmitCategory cEdits group from five rules of other fields, giving each the received
 * module. The Elopements and LeaveCertificates C variants are also listed by those fields' own
 * groups.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AdmitCategory_Edits : cEdits
    {
        public MADE_DAD_AdmitCategory_Edits(IModule module)
        {
            Include(new MADE_DAD_AbstractType_M01_60_F(module));
            Include(new MADE_DAD_DateDesignatedALC_M08_63_E(module));
            Include(new MADE_DAD_DateReassignedAcute_M08_64_D(module));
            Include(new MADE_DAD_Elopements_M15_60_C(module));
            Include(new MADE_DAD_LeaveCertificates_M15_61_C(module));
        }
    }
}
