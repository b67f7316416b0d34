/*
 * Runs edit 4617 on the FieldEdits() of FK30806 and FK30704, forwarding an occurrence number to
 * the edit method the factory selects by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_4617 : cEdit
    {
        public NACRS_InterventionCode_4617(IModule module, bool externalOccurrence) : base(module, "4617", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit was built with externalOccurrence true, the callee receives 0 instead
            // of the caller's number. For example, a call made with 3 reaches
            // InterventionCode_4617 as 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InterventionCode_4617(Module.ModuleElement.RecordElement[eRecordSettingKey.LastResult], messages, occurrenceNumber,
                Module.Fields["FK30806"].FieldEdits(),
                Module.Fields["FK30704"].FieldEdits());
        }
    }
}
