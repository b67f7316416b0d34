/*
 * Runs HCNVersion_ZENNEVIK from the fiscal year's edit methods on fields FK30103 and FK30104,
 * reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HCNVersion_ZENNEVIK : cEdit
    {
        public NACRS_HCNVersion_ZENNEVIK(IModule module, bool externalOccurrence) : base(module, "ZENROZO20HCV", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No DataElementID setting is passed here, only the two field values.
            editMethod?.HCNVersion_ZENNEVIK(messages, Module.Fields["FK30103"].FieldEdit(1), Module.Fields["FK30104"].FieldEdit(1));
        }
    }
}
