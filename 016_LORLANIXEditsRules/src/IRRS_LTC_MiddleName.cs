using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the middle name field, bound to its own state key. Its checks come from the rule
    /// set for the record's fiscal year.
    /// </summary>
    public class IRRS_LTC_MiddleName : cState
    {
        public IRRS_LTC_MiddleName(IModule module, bool externalOccurrence) :
        base (module, "FK700121", externalOccurrence)
        {
            //#Begin-IRRS_LTC_MiddleName-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_MiddleName-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The rule set is looked up on each call from the record's current fiscal year.
        /// occurrenceNumber is not used.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_MiddleName-Evaluations.  Do not delete, edit, or move this tag.

            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // With no rule set for the fiscal year, null is passed to Include and no middle name
            // checks run.
            stateResults.Include(methods?.IRRS_LTC_iA1a_MiddleName(Module));

            //#End-IRRS_LTC_MiddleName-Evaluations.  Do not delete, edit, or move this tag.
        }

        
        //#Begin-IRRS_LTC_MiddleName-Custom Code Additions.  Do not delete, edit, or move this tag.


        //#End-IRRS_LTC_MiddleName-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
    
    /// <summary>
    /// Holds the one middle name state, made with externalOccurrence false.
    /// </summary>
    public class IRRS_LTC_MiddleName_States : cStates
    {
        public IRRS_LTC_MiddleName_States(IModule module)
        {
            Include(new IRRS_LTC_MiddleName(module, false));
        }
    }
}
