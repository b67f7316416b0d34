/*
 * Lists the same seven rules in the same order as X8B_States: X90, VisitDate, DischargeDate and
 * X130, then X8A, X8B and X8C.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X8C_States : cStates
{
    public MHRS_X8C_States(IModule module)
    {
        Include(new MHRS_X90(module));
        Include(new MHRS_VisitDate(module));
        Include(new MHRS_DischargeDate(module));
        Include(new MHRS_X130(module));
		Include(new MHRS_X8A(module));
		Include(new MHRS_X8B(module));
        Include(new MHRS_X8C(module));
    }
}
