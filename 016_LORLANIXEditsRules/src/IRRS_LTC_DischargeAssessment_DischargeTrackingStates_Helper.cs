using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Shared by every group that must rerun the discharge checks after a field change.
    /// </summary>
    public static class IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper
    {
        /// <summary>
        /// Includes the discharge assessment and discharge tracking states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllDischargeAssessment_DischargeTrackingStates(cStates state, IModule module)
        {
            // Each listed type must implement IState and have a public constructor taking
            // (IModule, bool). If not, Activator throws at run time, or the cast fails.
            foreach (var fName in new[] { typeof(IRRS_LTC_DischAssessType), typeof(IRRS_LTC_DischTrackType) })
            {
                state.Include((IState)Activator.CreateInstance(fName, module, false));
            }
        }
    }
}
