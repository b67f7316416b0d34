/*
 * Builds eleven cStates sets for the responsible payment checks A7a to A7k, one set named for each
 * check. Every set holds all eleven checks, each built once against the given module with false as
 * the second argument. The sets differ only in order: the check a set is named for comes first,
 * and the other ten follow in letter order with that one skipped. Adding another A7 check
 * therefore means adding it to all eleven constructors.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Here the named check is A7a, so putting the named check first and plain letter order give
    /// the same list, a through k with no reordering.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7a_States : cStates
    {
        /// <summary>
        /// Each Include gets a fresh instance, so no check object is shared between this set and
        /// the other ten, even though all eleven hold the same checks.
        /// </summary>
        public CCRS_ResponsiblePayment_A7a_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7b leads, and the rest run a, c, d and on to k, so A7a moves to second place and A7b is not
    /// repeated.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7b_States : cStates
    {
        public CCRS_ResponsiblePayment_A7b_States(LORLANIX.ClassInterfaces.IModule module)
        {
            // Only this first Include differs from the A7a set; the ten that follow are the A7a
            // list with A7b removed.
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7c leads, then a and b, then d through k. For example, the fourth Include is A7d because c
    /// has already been placed first.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7c_States : cStates
    {
        public CCRS_ResponsiblePayment_A7c_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7d leads, then a, b and c, followed by e through k; there are eleven Includes and none is
    /// repeated.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7d_States : cStates
    {
        public CCRS_ResponsiblePayment_A7d_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7e leads; a to d fill slots two to five, and f to k fill slots six to eleven.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7e_States : cStates
    {
        public CCRS_ResponsiblePayment_A7e_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7f leads; slots two to six hold a to e, and slots seven to eleven hold g to k.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7f_States : cStates
    {
        public CCRS_ResponsiblePayment_A7f_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7g leads; a to f take slots two to seven, and h, i, j and k take the last four.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7g_States : cStates
    {
        public CCRS_ResponsiblePayment_A7g_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7h leads; a to g take slots two to eight, leaving i, j and k for slots nine to eleven.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7h_States : cStates
    {
        public CCRS_ResponsiblePayment_A7h_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7i leads; a to h take slots two to nine, then j and k close the list.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7i_States : cStates
    {
        public CCRS_ResponsiblePayment_A7i_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7j leads; a to i take slots two to ten, and A7k is last.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7j_States : cStates
    {
        public CCRS_ResponsiblePayment_A7j_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
        }
    }
    /// <summary>
    /// A7k leads, and since it is the last letter the remaining ten run from a to j without any
    /// gap.
    /// </summary>
    public class CCRS_ResponsiblePayment_A7k_States : cStates
    {
        public CCRS_ResponsiblePayment_A7k_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_ResponsiblePayment_A7k(module, false));
            Include(new CCRS_ResponsiblePayment_A7a(module, false));
            Include(new CCRS_ResponsiblePayment_A7b(module, false));
            Include(new CCRS_ResponsiblePayment_A7c(module, false));
            Include(new CCRS_ResponsiblePayment_A7d(module, false));
            Include(new CCRS_ResponsiblePayment_A7e(module, false));
            Include(new CCRS_ResponsiblePayment_A7f(module, false));
            Include(new CCRS_ResponsiblePayment_A7g(module, false));
            Include(new CCRS_ResponsiblePayment_A7h(module, false));
            Include(new CCRS_ResponsiblePayment_A7i(module, false));
            // A7j is the final entry here, the only set of the eleven that does not end with A7k.
            Include(new CCRS_ResponsiblePayment_A7j(module, false));
        }
    }
}
