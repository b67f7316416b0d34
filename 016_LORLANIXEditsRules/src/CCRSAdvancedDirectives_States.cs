/*
 * Builds cStates sets for the advanced directive checks against one module. The A10All set holds
 * A10All and all eight lettered checks, A10a to A10h. The A10a, A10b and A10c sets each hold
 * A10All followed only by their own lettered check.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Nine checks in all: A10All comes first, then the letters in order from a to h.
    /// </summary>
    public class CCRS_AdvancedDirectives_A10All_States : cStates
    {
        public CCRS_AdvancedDirectives_A10All_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AdvancedDirectives_A10All(module, false));
            Include(new CCRS_AdvancedDirectives_A10a(module, false));
            Include(new CCRS_AdvancedDirectives_A10b(module, false));
            Include(new CCRS_AdvancedDirectives_A10c(module, false));
            Include(new CCRS_AdvancedDirectives_A10d(module, false));
            Include(new CCRS_AdvancedDirectives_A10e(module, false));
            Include(new CCRS_AdvancedDirectives_A10f(module, false));
            Include(new CCRS_AdvancedDirectives_A10g(module, false));
            Include(new CCRS_AdvancedDirectives_A10h(module, false));
        }
    }
    /// <summary>
    /// A10All is included here too, so validating this set runs the shared A10All check alongside
    /// A10a.
    /// </summary>
    public class CCRS_AdvancedDirectives_A10a_States : cStates
    {
        public CCRS_AdvancedDirectives_A10a_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AdvancedDirectives_A10All(module, false));
            Include(new CCRS_AdvancedDirectives_A10a(module, false));
        }
    }
    public class CCRS_AdvancedDirectives_A10b_States : cStates
    {
        public CCRS_AdvancedDirectives_A10b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AdvancedDirectives_A10All(module, false));
            Include(new CCRS_AdvancedDirectives_A10b(module, false));
        }
    }
    /// <summary>
    /// Same two-check shape as the A10a and A10b sets, with A10c in the second slot.
    /// </summary>
    public class CCRS_AdvancedDirectives_A10c_States : cStates
    {
        public CCRS_AdvancedDirectives_A10c_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AdvancedDirectives_A10All(module, false));
            Include(new CCRS_AdvancedDirectives_A10c(module, false));
        }
    }
}
