/*
 * Intervention attribute status edits built on field FK11311, each handing its check to a rule set
 * chosen by fiscal year. 11 03 05a checks the FK11311 field edits alone. 11 03 05b combines them
 * with FK11309 and FK11104 and sets the occurrence number to 0 for an external occurrence. 11 03
 * 51 looks at a single FK11311 entry and passes no occurrence number.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeStatus_11_03_05_A : cEdit
    {
        public DAD_InterventionAttributeStatus_11_03_05_A(IModule module, bool externalOccurrence)
            : base(module, "11 03 05a", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionAttributeStatus_11_03_05_A(
                    messages, occurrenceNumber, Module.Fields["FK11311"].FieldEdits());
        }
    }

    public class DAD_InterventionAttributeStatus_11_03_05_B : cEdit
    {
        public DAD_InterventionAttributeStatus_11_03_05_B(IModule module, bool externalOccurrence)
            : base(module, "11 03 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When built with externalOccurrence true, the rule receives 0 instead of the caller's
            // occurrence number; the int parameter is a local copy, so the caller's value does not
            // change.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .InterventionAttributeStatus_11_03_05_B(
                    messages, occurrenceNumber, Module.Fields["FK11311"].FieldEdits(),
                    Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11104"].FieldEdits());
        }
    }

    public class DAD_MainInterventionAttributeStatus_11_03_51 : cEdit
    {
        public DAD_MainInterventionAttributeStatus_11_03_51(IModule module, bool externalOccurrence)
            : base(module, "11 03 51", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FieldEdit(1) passes one entry instead of the collection, and no occurrence number is
            // forwarded, so the call is the same whichever occurrence number Validate receives.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .MainInterventionAttributeStatus_11_03_51(
                    messages, Module.Fields["FK11311"].FieldEdit(1));
        }
    }
}
