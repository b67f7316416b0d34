/*
 * Six cStates subclasses each build a fixed set of DevelopmentalDisabilityStatus rules in their
 * constructors. Every rule is a new instance made from the caller's module and false, and is
 * passed to the inherited Include. The AB10a set holds all six rules, AB10a through AB10f. Each of
 * the other five sets pairs AB10a with its own letter. So AB10a is present whichever set is built,
 * and only the AB10a set contains the b through f rules together. The sets share nothing beyond
 * the module reference handed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_DevelopmentalDisabilityStatus_AB10a_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10a_States(IModule module)
        {
            // AB10a goes first, then b through f in letter order. Each Include receives a new
            // instance, so no rule object is shared with another set.
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10b(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10c(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10d(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10e(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10f(module, false));
        }
    }

    public class CCRS_DevelopmentalDisabilityStatus_AB10b_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10b_States(IModule module)
        {
            // The pair lists AB10a before the set's own rule, the same order used by the c through
            // f sets below.
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10b(module, false));
        }
    }
    public class CCRS_DevelopmentalDisabilityStatus_AB10c_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10c_States(IModule module)
        {
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10c(module, false));
        }
    }

    public class CCRS_DevelopmentalDisabilityStatus_AB10d_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10d_States(IModule module)
        {
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10d(module, false));
        }
    }

    public class CCRS_DevelopmentalDisabilityStatus_AB10e_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10e_States(IModule module)
        {
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10e(module, false));
        }
    }

    public class CCRS_DevelopmentalDisabilityStatus_AB10f_States : cStates
    {
        public CCRS_DevelopmentalDisabilityStatus_AB10f_States(IModule module)
        {
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10a(module, false));
            Include(new CCRS_DevelopmentalDisabilityStatus_AB10f(module, false));
        }
    }
}
