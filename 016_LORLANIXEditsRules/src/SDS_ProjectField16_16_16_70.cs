/*
 * Runs edit 16 16 70 by passing the occurrence number with the FK21719 and FK21703 field
 * collections to ProjectField16_16_16_70 on the fiscal-year edit-methods object. The occurrence
 * number is forwarded as received.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 16 70
    /// Edit Method: SDS_ProjectField16_16_16_70
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3719] = ""
    /// </summary>
    public class SDS_ProjectField16_16_16_70 : cEdit
    {
        public SDS_ProjectField16_16_16_70(IModule module, bool externalOccurrence)
            : base(module, "16 16 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments bind by position, with the section field ahead of the reporting status. If
            // Create returned null, ?. skips the call.
            DAD?.ProjectField16_16_16_70(messages, occurrenceNumber,
                                         Module.Fields["FK21719"].FieldEdits(),  // Section7
                                         Module.Fields["FK21703"].FieldEdits()); // ReportingStatus
        }
    }
}
