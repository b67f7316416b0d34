/*
 * Groups five states for Q4, added in this sequence: X90, visit date, discharge date, X130, then
 * Q4 itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q4_States : cStates
    {
        public MHRS_Q4_States(IModule module)
        {
            Include(new MHRS_X90(module, false));
            Include(new MHRS_VisitDate(module, false));
            Include(new MHRS_DischargeDate(module, false));
            Include(new MHRS_X130(module, false));
            Include(new MHRS_Q4(module, false));
        }
    }
}
