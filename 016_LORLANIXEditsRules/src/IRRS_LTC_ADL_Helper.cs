/*
 * Adds nineteen state objects to a caller's cStates collection in one call, so the discharge
 * collections can share a single list rather than repeat it. The helper keeps no state of its own,
 * and each call creates new instances bound to the module passed in.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public static class IRRS_LTC_ADL_Helper
    {
        /// <summary>
        /// Includes all the adl states.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="module"></param>
        public static void IncludeAllADLStates(cStates state, IModule module)
        {
            // The array order is the order in which the states are added. Adding a type here puts
            // it into every collection that calls this helper.
            foreach (var fName in new[] { typeof(IRRS_LTC_Bathing),
                                          typeof(IRRS_LTC_PersonalHygiene),
                                          typeof(IRRS_LTC_DressingUpperBody),
                                          typeof(IRRS_LTC_DressingLowerBody),
                                          typeof(IRRS_LTC_Walking),
                                          typeof(IRRS_LTC_Locomotion),
                                          typeof(IRRS_LTC_TransferToilet),
                                          typeof(IRRS_LTC_ToiletUse),
                                          typeof(IRRS_LTC_BedMobility),
                                          typeof(IRRS_LTC_Eating),
                                          typeof(IRRS_LTC_PrimaryLocomotionMode),
                                          typeof(IRRS_LTC_TimedWalk),
                                          typeof(IRRS_LTC_Dist_Walked),
                                          typeof(IRRS_LTC_Dist_WheeledSelf),
                                          typeof(IRRS_LTC_TotalHours_Exercise),
                                          typeof(IRRS_LTC_ActivityLevel_OutDays),
                                          typeof(IRRS_LTC_SelfBelief),
                                          typeof(IRRS_LTC_ProfBelief),
                                          typeof(IRRS_LTC_ChangeInADLStatus) })
            {
                // Activator.CreateInstance needs a public constructor taking (IModule, bool). A
                // listed type without one fails with MissingMethodException only at run time, and
                // a type that is not an IState fails on the cast. The false goes to the second
                // parameter, which the shown cState subclasses call externalOccurrence.
                state.Include((IState)Activator.CreateInstance(fName, module, false));
            }
        }
    }
}
