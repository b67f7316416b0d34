/*
 * Includes the investigative technology header state with flag false and the investigative
 * technology state with flag true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_EDInvestigativeTechnology_States : cStates
	{
		public NACRS_EDInvestigativeTechnology_States(IModule module)
		{
			Include(new NACRS_EDInvestigativeTechnologyHeaderState(module, false));
			Include(new NACRS_EDInvestigativeTechnologyState(module, true));
		}
	}
}
