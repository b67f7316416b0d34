/*
 * Builds five rule objects from the module and hands each to Include from cEdits. All of them are
 * also included by the X160 edits, and the 003240 rule by the Q2 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X164_Edits : cEdits
	{
		public MHRS_X164_Edits(IModule module)
		{
            Include(new MHRS_CarePlanSent_X164D_003200(module));
            Include(new MHRS_CarePlanSent_X164S_003200(module));
            Include(new MHRS_CarePlanSent_X164_003240(module));
            Include(new MHRS_CarePlanSent_X164_003330(module));
            Include(new MHRS_CarePlanSent_X164_003340(module));
        }
    }
}
