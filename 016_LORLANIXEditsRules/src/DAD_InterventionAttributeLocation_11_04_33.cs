/*
 * Runs edit 11 04 33 by passing the messages, the occurrence number, then the FK11312 and FK11309
 * edits to the rule object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_InterventionAttributeLocation_11_04_33 : cEdit
    {
        public DAD_InterventionAttributeLocation_11_04_33(IModule module, bool externalOccurrence)
                   : base(module, "11 04 33", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11312 is passed before FK11309 here; a null from Create skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionAttributeLocation_11_04_33(messages, occurrenceNumber,
                Module.Fields["FK11312"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
             );
        }
    }
}
