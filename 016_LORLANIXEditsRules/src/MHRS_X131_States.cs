/*
 * Builds the X131 set. The shared X90, VisitDate, DischargeDate and X130 rules come first, then
 * X131 itself, all on one module.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X131_States : cStates
{
    public MHRS_X131_States(IModule module)
    {
        Include(new MHRS_X90(module));
        Include(new MHRS_VisitDate(module));
        Include(new MHRS_DischargeDate(module));
        Include(new MHRS_X130(module));
        Include(new MHRS_X131(module));
    }
}
