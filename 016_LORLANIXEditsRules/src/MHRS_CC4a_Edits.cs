/*
 * The constructor includes no rules, so this group adds nothing of its own.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_CC4a_Edits : cEdits
    {
		public MHRS_CC4a_Edits( IModule module)
		{
		}
    }
}
