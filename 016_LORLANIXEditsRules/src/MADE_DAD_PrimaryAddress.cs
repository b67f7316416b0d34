/*
 * Validates the primary address field using the rule method for the record's fiscal year and adds
 * the outcome to the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrimaryAddress : cState
    {
        public MADE_DAD_PrimaryAddress(IModule module, bool externalOccurrence)
            : base(module, "FK10704", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The single edit of FK10108 is its only field input, the same as
            // MADE_DAD_PrimaryAddress2 receives.
            stateResults
                .Include(stateMethods?.MADE_PrimaryAddress(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10108"].FieldEdit()));
        }
    }
}
