/*
 * Wraps the chart number check alone in a cStates set built for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_ChartNumber_States : cStates
    {
        public CCRS_ChartNumber_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ChartNumber(module, false));
        }
    }
}
