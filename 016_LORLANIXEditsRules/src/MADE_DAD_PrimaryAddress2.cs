/*
 * Validates the second primary address line through the fiscal-year rule set and includes the
 * returned outcome in the results.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrimaryAddress2 : cState
    {
        public MADE_DAD_PrimaryAddress2(IModule module, bool externalOccurrence)
            : base(module, "FK10705", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MADE_StateMethodsBase stateMethods = MADE_DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // It mirrors MADE_DAD_PrimaryAddress, passing the print setting and the FK10108 edit.
            stateResults
                .Include(stateMethods?.MADE_PrimaryAddress2(Module.ModuleElement.RecordElement
                    [eRecordSettingKey.IncludeExcludeNotPrinted], Module.Fields["FK10108"].FieldEdit()));
        }
    }
}
