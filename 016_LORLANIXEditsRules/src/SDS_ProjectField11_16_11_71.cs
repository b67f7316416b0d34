/*
 * Runs edit 16 11 71 by passing the occurrence number with the FK21714 and FK21703 field
 * collections to ProjectField11_16_11_71 on the fiscal-year edit-methods object. The occurrence
 * number is not reset, whatever ExternalOccurrence holds.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 11 71
    /// Edit Method: SDS_ProjectField11_16_11_71
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 11 70] = "" AND FieldItem [16 11 72] = "" AND FieldItem [16 11 73] = "")
    /// </summary>
    public class SDS_ProjectField11_16_11_71 : cEdit
    {
        public SDS_ProjectField11_16_11_71(IModule module, bool externalOccurrence)
            : base(module, "16 11 71", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments bind by position: section field first, reporting status second. A null
            // from Create skips this call, so the edit adds nothing.
            DAD?.ProjectField11_16_11_71(messages, occurrenceNumber,
                                         Module.Fields["FK21714"].FieldEdits(),  // Section5
                                         Module.Fields["FK21703"].FieldEdits()); // ReportingStatus
        }
    }
}
