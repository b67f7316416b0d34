/*
 * Checks rule "16 05 05 BC" by passing the FK10014, FK11708 and FK11703 field values to an edit
 * method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField5_16_05_05_2015 : cEdit
    {
        public DAD_BC_ProjectField5_16_05_05_2015(IModule module, bool externalOccurrence)
            : base(module, "16 05 05 BC", externalOccurrence)
        {
        }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always reported against occurrence 0, whatever number the
            // caller passed in.
            if (ExternalOccurrence) occurrenceNumber = 0;

            // If the factory has no object for this fiscal year, it returns null, the call is
            // skipped and no message is added.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.BC_ProjectField5_16_05_05_2015(messages, occurrenceNumber,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.Fields["FK11708"].FieldEdits(),
                    Module.Fields["FK11703"].FieldEdits());
        }

    }
}
