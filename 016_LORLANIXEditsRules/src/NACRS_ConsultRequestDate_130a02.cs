/*
 * Runs edit 130a02 by forwarding the current period, messages, occurrence number and the full
 * FieldEdits() collections of FK31503 and FK31504 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestDate_130a02(IModule module, Boolean externalOccurrence) : cEdit(module, "130a02", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // This class selects no occurrence itself; the called method receives the number
            // alongside the whole collections.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestDate_130a02
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31503"].FieldEdits(),    
                Module.Fields["FK31504"].FieldEdits()     
            );
        }
    }
}
