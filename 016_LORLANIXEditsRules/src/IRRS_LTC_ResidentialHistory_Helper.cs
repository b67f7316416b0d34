/*
 * Adds six residential-history states to a caller's cStates collection by constructing each listed
 * type with the module and false, in array order.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class IRRS_LTC_ResidentialHistory_Helper
    {
        /// <summary>
        /// Includes all the residential history states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllResidentialHistoryStates(cStates state, IModule module)
        {
            foreach (var enumerator in new[] {
                typeof(IRRS_LTC_RH_ResCare_LTC_NursHome),
                typeof(IRRS_LTC_RH_PsychHospitalUnit),
                typeof(IRRS_LTC_RH_ContCareHospitalUnit),
                typeof(IRRS_LTC_RH_BrdCareHome_AsstLiv),
                typeof(IRRS_LTC_RH_MentalHealthRes_PsychGroupHome),
                typeof(IRRS_LTC_RH_Setting_IntellectualDisab)} )
            {
                // The cast to IState and the (IModule, bool) constructor lookup are checked only
                // at run time, so a wrong entry fails when a collection is built.
                state.Include((IState)Activator.CreateInstance(enumerator, module, false));
            }
        }
    }
}
