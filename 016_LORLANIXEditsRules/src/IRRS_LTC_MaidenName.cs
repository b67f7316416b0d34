using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// State for the maiden name field, bound to its own state key. Its checks come from the rule
    /// set for the record's fiscal year.
    /// </summary>
    public class IRRS_LTC_MaidenName : cState
    {
        public IRRS_LTC_MaidenName(IModule module, bool externalOccurrence) :
        base (module, "FK700123", externalOccurrence)
        {
            //#Begin-IRRS_LTC_MaidenName-Custom State Constructor.  Do not delete, edit or move this tag.
            //Consider adding a call to Include(OccurrenceNumber) for each occurrence this state needs
            //to cover, so long as it covers more than just the occurrence that matches the state tag
            //on the module.

            //#End-IRRS_LTC_MaidenName-Custom State Constructor.  Do not delete, edit or move this tag.
        }

        /// <summary>
        /// The rule set is looked up on each call from the record's current fiscal year.
        /// occurrenceNumber is not read.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            //#Begin-IRRS_LTC_MaidenName-Evaluations.  Do not delete, edit, or move this tag.

            var methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null rule set means null is handed to Include, so no maiden name checks run for
            // that year.
            stateResults.Include(methods?.IRRS_LTC_iA1a_MaidenName(Module));

            //#End-IRRS_LTC_MaidenName-Evaluations.  Do not delete, edit, or move this tag.
        }

        
        //#Begin-IRRS_LTC_MaidenName-Custom Code Additions.  Do not delete, edit, or move this tag.


        //#End-IRRS_LTC_MaidenName-Custom Code Additions.  Do not delete, edit, or move this tag.
    }
    
    /// <summary>
    /// Holds the one maiden name state, made with externalOccurrence false.
    /// </summary>
    public class IRRS_LTC_MaidenName_States : cStates
    {
        public IRRS_LTC_MaidenName_States(IModule module)
        {
            Include(new IRRS_LTC_MaidenName(module, false));
        }
    }
}
