/*
 * Validates the presentation-at-delivery field by calling the fiscal-year rule set and including
 * the outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PresentationAtDelivery : cState
    {
        public MADE_DAD_PresentationAtDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK12103", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This version registers a different key from MADE_DAD_PresentationAtDelivery_old and
            // also passes the FK10903, FK10602 and FK10306 edits.
            stateResults
                .Include(stateMethods?.MADE_PresentationAtDelivery(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
