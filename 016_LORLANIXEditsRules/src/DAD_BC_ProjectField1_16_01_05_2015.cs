/*
 * Checks rule "16 01 05 BC" by passing the FK10014, FK11704 and FK11703 field values to an edit
 * method chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_BC_ProjectField1_16_01_05_2015 : cEdit
    {
        public DAD_BC_ProjectField1_16_01_05_2015(IModule module, bool externalOccurrence)
            : base(module, "16 01 05 BC", externalOccurrence)
        {
        }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence is always reported against occurrence 0, whatever number the
            // caller passed in.
            if (ExternalOccurrence) occurrenceNumber = 0;

            // If the factory returns null for this fiscal year, the null-conditional call is
            // skipped and nothing is reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.BC_ProjectField1_16_01_05_2015(messages, occurrenceNumber, 
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.Fields["FK11704"].FieldEdits(),
                    Module.Fields["FK11703"].FieldEdits());
        }

    }
}
