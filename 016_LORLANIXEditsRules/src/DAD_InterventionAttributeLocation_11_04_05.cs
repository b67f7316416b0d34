/*
 * Edit 11 04 05 asks DAD_EditMethodFactory.Create for the rule set of the record's fiscal year
 * and, when one is returned, passes it messages, the unchanged occurrence number and the FK11312
 * field edits.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeLocation_11_04_05 : cEdit
    {
        public DAD_InterventionAttributeLocation_11_04_05(IModule module, bool externalOccurrence)
            : base(module, "11 04 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.InterventionAttributeLocation_11_04_05(
                    messages, occurrenceNumber, Module.Fields["FK11312"].FieldEdits());
        }
    }
}
