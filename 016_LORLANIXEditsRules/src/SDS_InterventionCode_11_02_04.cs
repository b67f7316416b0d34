/*
 * Runs edit 11 02 04 by passing every occurrence of fields FK21309 and FK21304, with the current
 * occurrence number, to the edit method picked for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionCode_11_02_04 : cEdit
    {
        public SDS_InterventionCode_11_02_04(IModule module, bool externalOccurrence) :
            base(module, "11 02 04", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The occurrence number goes through unchanged, even for external occurrences.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_04(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21304"].FieldEdits());
        }
    }
}
