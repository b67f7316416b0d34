/*
 * Collects twenty-two states tied to the intervention code through the inherited Include, each
 * constructed from the same module with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_InterventionCode_States : cStates
	{
		public NACRS_InterventionCode_States(IModule module)
		{
			// The first eight cover the code itself, its status, location and extent attributes,
			// location code, anaesthetic technique, OOH indicator and duration.
			Include(new NACRS_InterventionCodeState(module, false));
			Include(new NACRS_InterventionAttributeStatusState(module, false));
			Include(new NACRS_InterventionAttributeLocationState(module, false));
			Include(new NACRS_InterventionAttributeExtentState(module, false));
			Include(new NACRS_InterventionLocationCodeState(module, false));
			Include(new NACRS_AnaestheticTechniqueState(module, false));
			Include(new NACRS_OOHIndicatorState(module, false));
			Include(new NACRS_DurationInterventionState(module, false));
			// These twelve, from previous term deliveries through complication 3, match in the
			// same order the last twelve includes of the problem code collection.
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
			// The CJRR grid header and revision reason close the list, here with flag false.
			Include(new NACRS_CJRR_GridHeader(module, false));
			Include(new NACRS_CJRR_RevisionReason(module, false));
		}
	}
}
