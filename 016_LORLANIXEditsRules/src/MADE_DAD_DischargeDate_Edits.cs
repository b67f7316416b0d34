/*
 * Builds the DischargeDate cEdits group, passing the received module to ten rules named for
 * declaration number, ALC dates, smoking and alcohol quit dates, and length of stay.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DischargeDate_Edits : cEdits
    {
        public MADE_DAD_DischargeDate_Edits(IModule module)
        {
            Include(new MADE_DAD_DeclarationNumber_M03_69_B(module));
            Include(new MADE_DAD_DateDesignatedALC_M08_63_C(module));
            Include(new MADE_DAD_DateReassignedAcute_M08_64_C(module));
            Include(new MADE_DAD_SmokingQuitDate_M18_68_C(module));
            // TotalLengthOfStay_MB A to E repeat the AdmitDate group's set, so the admit and
            // discharge date groups both carry every length-of-stay variant.
            Include(new MADE_DAD_TotalLengthOfStay_MB_A(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_B(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_C(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_D(module));
            Include(new MADE_DAD_TotalLengthOfStay_MB_E(module));
            Include(new MADE_DAD_AlcoholQuitDate_M18_80_C(module));
        }
    }
}
