/*
 * Validates the position-at-delivery field using the fiscal-year rule set and includes that
 * method's result in the shared results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PositionAtDelivery : cState
    {
        public MADE_DAD_PositionAtDelivery(IModule module, bool externalOccurrence)
            : base(module, "FK12104", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It passes the print setting, the FK10903 edits and the single FK10602 and FK10306
            // edits, the same as MADE_DAD_PresentationAtDelivery.
            stateResults
                .Include(stateMethods?.MADE_PositionAtDelivery(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10602"].FieldEdit(), Module.Fields["FK10306"].FieldEdit()));
        }
    }
}
