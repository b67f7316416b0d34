/*
 * Runs edit "16 03 70" by passing occurrenceNumber and FieldEdits() of nine fields to the rule
 * object for the record's FiscalYear. FK11706 comes first, then FK11703 and FK11707 through
 * FK11713.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField3_16_03_70 : cEdit
    {
        public DAD_ProjectField3_16_03_70(IModule module, bool externalOccurrence) : base(module, "16 03 70", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments bind by position, so each key must stay aligned with its rule
            // parameter; a null from Create skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField3_16_03_70(messages, occurrenceNumber, Module.Fields["FK11706"].FieldEdits(), Module.Fields["FK11703"].FieldEdits(), Module.Fields["FK11707"].FieldEdits(), Module.Fields["FK11708"].FieldEdits(), Module.Fields["FK11709"].FieldEdits(), Module.Fields["FK11710"].FieldEdits(), Module.Fields["FK11711"].FieldEdits(), Module.Fields["FK11712"].FieldEdits(), Module.Fields["FK11713"].FieldEdits());
        }
    }
}
