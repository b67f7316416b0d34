/*
 * Edit 11 05 05 asks DAD_EditMethodFactory.Create for the rule set of the record's fiscal year
 * and, when one is returned, passes it messages, the unchanged occurrence number and the FK11313
 * field edits.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeExtent_11_05_05 : cEdit
    {
        public DAD_InterventionAttributeExtent_11_05_05(IModule module, bool externalOccurrence)
            : base(module, "11 05 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionAttributeExtent_11_05_05(
                    messages, occurrenceNumber, Module.Fields["FK11313"].FieldEdits());
        }
    }
}
