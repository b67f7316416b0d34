using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the iM1b2 dose field. Its checks come from the rule set for the record's fiscal
    /// year.
    /// </summary>
    public class IRRS_LTC_Dose_iM1b2 : cState
    {
        public IRRS_LTC_Dose_iM1b2(IModule module, bool externalOccurrence) :
        base(module, "FK701606", externalOccurrence)
        {
            //#Begin-IRRS_LTC_Dose_iM1b2-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_Dose_iM1b2-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The fiscal year is read on each call, so the rule set follows the record as it is now.
        /// occurrenceNumber is ignored.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_Dose_iM1b2-Evaluations.  Do not delete, edit, or move this tag.            
            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear); 
            // If the fiscal year has no rule set, null goes to Include and no dose checks run.
            stateResults.Include(methods?.IRRS_LTC_iM1b2_Dose(Module));
            //#End-IRRS_LTC_Dose_iM1b2-Evaluations.  Do not delete, edit, or move this tag.
        }
        //#Begin-IRRS_LTC_Dose_iM1b2-Custom Code Additions.  Do not delete, edit, or move this tag.
        //#End-IRRS_LTC_Dose_iM1b2-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
    /// <summary>
    /// Holds the one dose state, made with externalOccurrence false.
    /// </summary>
    public class IRRS_LTC_Dose_iM1b2_States : cStates
    {
        public IRRS_LTC_Dose_iM1b2_States(IModule module)
        {
            Include(new IRRS_LTC_Dose_iM1b2(module, false));
        }
    }
}
