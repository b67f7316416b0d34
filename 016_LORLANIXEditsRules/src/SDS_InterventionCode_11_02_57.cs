/*
 * Runs edit 11 02 57 on every occurrence of field FK21309, together with the record's Subtype
 * setting, using the edit method picked for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_InterventionCode_11_02_57 : cEdit
    {
        public SDS_InterventionCode_11_02_57(IModule module, bool externalOccurrence) :
            base(module, "11 02 57", externalOccurrence) 
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An edit built with externalOccurrence true reports against occurrence 0 instead of
            // the caller's number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_11_02_57(
                messages, 
                occurrenceNumber, 
                Module.ModuleElement.RecordElement[eRecordSettingKey.Subtype],
                Module.Fields["FK21309"].FieldEdits());
        }
    }
}
