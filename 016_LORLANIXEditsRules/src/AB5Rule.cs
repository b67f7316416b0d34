/*
 * Six cStates subclasses each include the same six ResidentiaPrior rules, AB5all and AB5a through
 * AB5e, all built from the caller's module and false. The sets differ only in order. A set's own
 * rule comes first, and the remaining five follow the fixed order all, a, b, c, d, e with that
 * leading rule skipped. For example, the AB5c set includes c, then all, a, b, d, e. Every Include
 * receives a new instance, so no two sets hold the same rule object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_ResidentiaPrior_AB5all_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5all_States(IModule module)
        {
            // The AB5all rule is already first in the fixed order, so this is the one set whose
            // order is plainly all, a, b, c, d, e.
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));
        }

    }
    public class CCRS_ResidentiaPrior_AB5a_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5a_States(IModule module)
        {
            // Moving AB5a ahead of AB5all is the only change from the AB5all set's order.
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));

        }

    }
    public class CCRS_ResidentiaPrior_AB5b_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5b_States(IModule module)
        {
            // AB5b leads, and the other five keep the fixed order with b left out.
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));
        }

    }
    public class CCRS_ResidentiaPrior_AB5c_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5c_States(IModule module)
        {
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));

        }

    }
    public class CCRS_ResidentiaPrior_AB5d_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5d_States(IModule module)
        {
            // AB5d leads, and the tail all, a, b, c, e is the fixed order without d.
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));

        }

    }
    public class CCRS_ResidentiaPrior_AB5e_States : cStates
    {
        public CCRS_ResidentiaPrior_AB5e_States(IModule module)
        {
            // AB5e leads, so the tail all, a, b, c, d is simply the fixed order with its last
            // entry removed.
            Include(new CCRS_ResidentiaPrior_AB5e(module, false));
            Include(new CCRS_ResidentiaPrior_AB5all(module, false));
            Include(new CCRS_ResidentiaPrior_AB5a(module, false));
            Include(new CCRS_ResidentiaPrior_AB5b(module, false));
            Include(new CCRS_ResidentiaPrior_AB5c(module, false));
            Include(new CCRS_ResidentiaPrior_AB5d(module, false));

        }

    }

}
