/*
 * Builds the X8B set from the four shared rules X90, VisitDate, DischargeDate and X130, then X8A,
 * X8B and X8C. X8C_States lists exactly the same seven rules.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules;

public class MHRS_X8B_States : cStates
{
    public MHRS_X8B_States(IModule module)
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
