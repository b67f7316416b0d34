using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the recreation therapy days field (iN3la). This file declares no matching cStates
    /// holder.
    /// </summary>
    public class IRRS_LTC_RecTherapy : cState
    {
        public IRRS_LTC_RecTherapy(IModule module, bool externalOccurrence) :
        base(module, "FK701842", externalOccurrence)
        {
            //#Begin-IRRS_LTC_RecTherapy-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_RecTherapy-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The rule set is chosen from the record's fiscal year on every call. occurrenceNumber is
        /// not read.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_RecTherapy-Evaluations.  Do not delete, edit, or move this tag.            
            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // A null rule set for the fiscal year sends null to Include, so no therapy day checks
            // run.
            stateResults.Include(methods?.IRRS_LTC_iN3la_RecTherapy_Days(Module));
            //#End-IRRS_LTC_RecTherapy-Evaluations.  Do not delete, edit, or move this tag.
        }
        //#Begin-IRRS_LTC_RecTherapy-Custom Code Additions.  Do not delete, edit, or move this tag.
        //#End-IRRS_LTC_RecTherapy-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
}
