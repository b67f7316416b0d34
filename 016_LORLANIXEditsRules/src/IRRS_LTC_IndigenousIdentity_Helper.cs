/*
 * Adds the first-nations, Métis and Inuit states, in that order, to a caller's cStates collection
 * through reflected construction with the module and false.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class IRRS_LTC_IndigenousIdentity_Helper
    {
        /// <summary>
        /// Includes all the indigenous id states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllIndigenousIdentityStates(cStates state, IModule module)
        {
            foreach (var fName in new[] { typeof(IRRS_LTC_FirstNations), typeof(IRRS_LTC_Métis), typeof(IRRS_LTC_Inuit) })
            {
                // Each type needs a public (IModule, bool) constructor and must implement IState,
                // or this line throws.
                state.Include((IState)Activator.CreateInstance(fName, module, false));
            }
        }
    }
}
