/*
 * Builds three rule objects from the module and passes each to the inherited Include. All three
 * are also included by the X160 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X161_Edits : cEdits
	{
		public MHRS_X161_Edits(IModule module)
		{
            Include(new MHRS_LongActingInjectableMedication_X161S_003170(module));
            Include(new MHRS_LongActingInjectableMedication_X161D_003170(module));
            Include(new MHRS_LongActingInjectableMedication_X161_003210(module));
        }
    }
}
