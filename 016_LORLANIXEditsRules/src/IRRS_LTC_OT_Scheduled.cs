using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the scheduled OT field (iN3fc). Unlike the name states, this file declares no
    /// matching cStates holder.
    /// </summary>
    public class IRRS_LTC_OT_Scheduled : cState
    {
        public IRRS_LTC_OT_Scheduled(IModule module, bool externalOccurrence) :
        base(module, "FK701829", externalOccurrence)
        {
            //#Begin-IRRS_LTC_OT_Scheduled-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_OT_Scheduled-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The rule set is picked from the record's fiscal year at call time. occurrenceNumber is
        /// unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_OT_Scheduled-Evaluations.  Do not delete, edit, or move this tag.            
            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no rule set for the fiscal year, null is passed to Include and no scheduled OT
            // checks run.
            stateResults.Include(methods?.IRRS_LTC_iN3fc_OT_Scheduled(Module));
            //#End-IRRS_LTC_OT_Scheduled-Evaluations.  Do not delete, edit, or move this tag.
        }
        //#Begin-IRRS_LTC_OT_Scheduled-Custom Code Additions.  Do not delete, edit, or move this tag.
        //#End-IRRS_LTC_OT_Scheduled-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
}
