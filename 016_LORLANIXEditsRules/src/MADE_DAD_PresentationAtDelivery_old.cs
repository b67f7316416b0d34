/*
 * Runs the older presentation-at-delivery check through the fiscal-year rule set and includes its
 * outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PresentationAtDelivery_old : cState
    {
        public MADE_DAD_PresentationAtDelivery_old(IModule module, bool externalOccurrence)
            : base(module, "FK12102", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only the print-inclusion setting is passed, with no field edits, unlike
            // MADE_DAD_PresentationAtDelivery.
            stateResults
                .Include(stateMethods?.MADE_PresentationAtDelivery_old(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted]));
        }
    }
}
