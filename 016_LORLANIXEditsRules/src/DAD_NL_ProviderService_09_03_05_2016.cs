/*
 * Runs edit "09 03 05 NL" by sending the occurrence number, FK10014's FieldEdit(1), and the
 * FieldEdits() sets of FK11005 and FK11003 to the fiscal-year edit method.
 */
namespace LORLANIX.EditsRules
{
    public class DAD_NL_ProviderService_09_03_05_2016 : cEdit
    {
        public DAD_NL_ProviderService_09_03_05_2016(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence)
          : base(module, "09 03 05 NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // For an edit marked external, the caller's occurrence number is replaced with 0
            // before it reaches the edit method.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethods?.NL_ProviderService_09_03_05_2016(messages,
                occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11005"].FieldEdits(),
                Module.Fields["FK11003"].FieldEdits());
        }
    }
}
