/*
 * Runs the "03 11 08 AB" check by passing ten module field values to the edit-method object that
 * DAD_EditMethodFactory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_AB_Ancillary_03_11_08 : cEdit
    {
        public SDS_AB_Ancillary_03_11_08(IModule module, bool externalOccurrence) : base(module, "03 11 08 AB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            // Because of the ?. call, no check runs and no message is added when Create returns
            // null for the record's fiscal year.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AB_Ancillary_03_11_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20211"].FieldEdit(1), Module.Fields["FK20212"].FieldEdit(1), Module.Fields["FK20213"].FieldEdit(1), Module.Fields["FK20214"].FieldEdit(1), Module.Fields["FK20215"].FieldEdit(1), Module.Fields["FK20216"].FieldEdit(1), Module.Fields["FK20217"].FieldEdit(1), Module.Fields["FK20218"].FieldEdit(1), Module.Fields["FK20219"].FieldEdit(1));
        }
    }
}
