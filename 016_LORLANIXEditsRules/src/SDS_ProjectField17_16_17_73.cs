/*
 * Runs edit 16 17 73 by passing the occurrence number and ten field collections to
 * ProjectField17_16_17_73 on the edit-methods object built for the record's fiscal year. FK21720
 * leads, then the reporting status FK21703, FK21719 and FK21723 through FK21729. The occurrence
 * number goes through unchanged, even when ExternalOccurrence is set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 17 73
    /// Edit Method: SDS_ProjectField17_16_17_73
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 17 70] = "" AND FieldItem [16 17 71] = "" AND FieldItem [16 17 72] = "" AND FieldItem [16 17 74] = "")
    /// From 016 ValidRange: 0-100
    /// </summary>
    public class SDS_ProjectField17_16_17_73 : cEdit
    {
        public SDS_ProjectField17_16_17_73(IModule module, bool externalOccurrence)
            : base(module, "16 17 73", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments bind by position, so this sequence must match the target method's
            // parameter list exactly. A null from Create skips the call and leaves the edit
            // silent.
            DAD?.ProjectField17_16_17_73(messages, occurrenceNumber,
                                         Module.Fields["FK21720"].FieldEdits(),  // Section8
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21719"].FieldEdits(),  // Section7
                                         Module.Fields["FK21723"].FieldEdits(),  // Section9
                                         Module.Fields["FK21724"].FieldEdits(),  // Section9A
                                         Module.Fields["FK21725"].FieldEdits(),  // Section9B
                                         Module.Fields["FK21726"].FieldEdits(),  // Section10
                                         Module.Fields["FK21727"].FieldEdits(),  // Section10A
                                         Module.Fields["FK21728"].FieldEdits(),  // Section10B
                                         Module.Fields["FK21729"].FieldEdits()); // Section10C
        }
    }
}
