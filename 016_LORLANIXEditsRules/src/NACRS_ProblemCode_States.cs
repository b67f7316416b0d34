/*
 * Collects sixteen states for the problem code through the inherited Include, each built from the
 * same module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_States : cStates
    {
        public NACRS_ProblemCode_States(IModule module)
        {
            // The first four are the Glasgow coma scale, seatbelt, helmet and problem cluster
            // states, which the intervention code collection does not include.
            Include(new NACRS_GlasgowComaScaleState(module, false));
            Include(new NACRS_SeatbeltIndicatorState(module, false));
            Include(new NACRS_HelmetIndicatorState(module, false));
            Include(new NACRS_ProblemClusterState(module, false));
            // The remaining twelve, from previous term deliveries through complication 3, match
            // twelve of the intervention code collection's states in the same order, so the two
            // lists share this block.
            Include(new NACRS_NumberPreviousTermDeliveriesState(module, false));
            Include(new NACRS_NumberPreviousPreTermDeliveriesState(module, false));
            Include(new NACRS_NumberPreviousSpontaneousAbortionsState(module, false));
            Include(new NACRS_NumberPreviousTherapeuticAbortionsState(module, false));
            Include(new NACRS_GestationalAgeState(module, false));
            Include(new NACRS_LastMensesDateState(module, false));
            Include(new NACRS_InitialORState(module, false));
            Include(new NACRS_SubsequentORState(module, false));
            Include(new NACRS_SterilizationState(module, false));
            Include(new NACRS_Complication1State(module, false));
            Include(new NACRS_Complication2State(module, false));
            Include(new NACRS_Complication3State(module, false));
        }
    }
}
