/*
 * Runs edit 130a04 by forwarding the current period, messages, occurrence number and the
 * FieldEdits() collections of FK31503 and FK31506 to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ConsultRequestDate_130a04(IModule module, Boolean externalOccurrence) : cEdit(module, "130a04", externalOccurrence)
    {
        public override void Validate(Int32 occurrenceNumber, IMessages messages)
        {
            // Unlike edit 130a03, this edit passes the occurrence number unchanged.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ConsultRequestDate_130a04
            (
                Module.ModuleElement.RecordElement[eRecordSettingKey.CurrentPeriod],
                messages,
                occurrenceNumber,
                Module.Fields["FK31503"].FieldEdits(),     
                Module.Fields["FK31506"].FieldEdits()      
            );
        }
    }
}
