/*
 * Runs edit 16 17 72 by forwarding an occurrence number and thirteen field collections to
 * ProjectField17_16_17_72 on the fiscal-year edit-methods object. FK21720 leads, then the
 * reporting status, FK21704, FK21705 and FK21719, then FK21723 through FK21729, and FK21304 closes
 * the list. External occurrences are handled as occurrence 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 17 72
    /// Edit Method: SDS_ProjectField17_16_17_72
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 17 70] = "" AND FieldItem [16 17 71] = "" AND FieldItem [16 17 73] = "" AND FieldItem [16 17 74] = "")
    /// From 016 ValidRange: 0-100
    /// </summary>
    public class SDS_ProjectField17_16_17_72 : cEdit
    {
        public SDS_ProjectField17_16_17_72(IModule module, bool externalOccurrence)
            : base(module, "16 17 72", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence has its occurrence number set to 0 before delegation, so the
            // caller's number is replaced with 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // All thirteen arguments are positional; FK21719 sits between FK21705 and FK21723
            // here, and moving any of them hands a field to a different parameter. If Create
            // returned null, ?. skips the call and the edit adds no message.
            DAD?.ProjectField17_16_17_72(messages, occurrenceNumber,
                                         Module.Fields["FK21720"].FieldEdits(),  // Section8
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21704"].FieldEdits(),  // Order
                                         Module.Fields["FK21705"].FieldEdits(),  // ProjectField2
                                         Module.Fields["FK21719"].FieldEdits(),  // Section7
                                         Module.Fields["FK21723"].FieldEdits(),  // Section9
                                         Module.Fields["FK21724"].FieldEdits(),  // Section9A
                                         Module.Fields["FK21725"].FieldEdits(),  // Section9B
                                         Module.Fields["FK21726"].FieldEdits(),  // Section10
                                         Module.Fields["FK21727"].FieldEdits(),  // Section10A
                                         Module.Fields["FK21728"].FieldEdits(),  // Section10B
                                         Module.Fields["FK21729"].FieldEdits(),  // Section10C
                                         Module.Fields["FK21304"].FieldEdits()); // FundingCode
        }
    }
}
