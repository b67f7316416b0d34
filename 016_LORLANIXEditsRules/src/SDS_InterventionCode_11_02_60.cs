/*
 * Runs edit 11 02 60 by passing every occurrence of fields FK21309 and FK21104, with the
 * occurrence number and messages, to the edit method picked for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionCode_11_02_60 : cEdit
    {
        public SDS_InterventionCode_11_02_60(IModule module, bool externalOccurrence) :
            base(module, "11 02 60", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, occurrence 0 is sent in place
            // of the given number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_60(
                messages, 
                occurrenceNumber, 
                Module.Fields["FK21309"].FieldEdits(),
                Module.Fields["FK21104"].FieldEdits());
        }
    }
}
