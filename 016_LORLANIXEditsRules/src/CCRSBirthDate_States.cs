/*
 * Gives the birth date check AA3a and the estimated birth date check AA3b each a one-check cStates
 * set, built against the given module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_BirthDate_AA3a_States : cStates
    {
        public CCRS_BirthDate_AA3a_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_BirthDate_AA3a(module, false));
        }
    }
    public class CCRS_BirthDateEstimated_AA3b_States : cStates
    {
        public CCRS_BirthDateEstimated_AA3b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_BirthDateEstimated_AA3b(module, false));
        }
    }
}
