using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the first name field, bound to the state key passed to the base constructor. Its
    /// checks come from the rule set for the record's fiscal year.
    /// </summary>
    public class IRRS_LTC_FirstName : cState
    {
        public IRRS_LTC_FirstName(IModule module, bool externalOccurrence) :
        base (module, "FK700122", externalOccurrence)
        {
            //#Begin-IRRS_LTC_FirstName-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_FirstName-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The rule set is chosen again on every call, so a change to the record's fiscal year
        /// takes effect at the next validation. occurrenceNumber is not used here.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_FirstName-Evaluations.  Do not delete, edit, or move this tag.

            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The null-conditional passes null to Include when no rule set is returned for the
            // fiscal year, so no first name checks run for that year.
            stateResults.Include(methods?.IRRS_LTC_iA1a_FirstName(Module));

            //#End-IRRS_LTC_FirstName-Evaluations.  Do not delete, edit, or move this tag.
        }

        
        //#Begin-IRRS_LTC_FirstName-Custom Code Additions.  Do not delete, edit, or move this tag.


        //#End-IRRS_LTC_FirstName-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
    
    /// <summary>
    /// Holds the one first name state, made with externalOccurrence false.
    /// </summary>
    public class IRRS_LTC_FirstName_States : cStates
    {
        public IRRS_LTC_FirstName_States(IModule module)
        {
            Include(new IRRS_LTC_FirstName(module, false));
        }
    }
}
