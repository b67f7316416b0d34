/*
 * Runs edit 16 16 71 by forwarding an occurrence number and five field collections to
 * ProjectField16_16_16_71 on the fiscal-year edit-methods object. The collections are FK21719,
 * FK21703, FK21704, FK21705 and FK21309. For external occurrences the number is first forced to 0.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 16 71
    /// Edit Method: SDS_ProjectField16_16_16_71
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 16 70] = "")
    /// From 016 ValidRange: 0-100
    /// </summary>
    public class SDS_ProjectField16_16_16_71 : cEdit
    {
        public SDS_ProjectField16_16_16_71(IModule module, bool externalOccurrence)
            : base(module, "16 16 71", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the edit is an external occurrence, the caller's occurrence number is replaced
            // with 0, so the delegated method receives 0 instead of the value passed in.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Arguments are positional and must keep this order to reach the matching parameters.
            // A null from Create skips the call entirely.
            DAD?.ProjectField16_16_16_71(messages, occurrenceNumber,
                                         Module.Fields["FK21719"].FieldEdits(),  // Section7
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21704"].FieldEdits(),  // Order
                                         Module.Fields["FK21705"].FieldEdits(),  // ProjectField2
                                         Module.Fields["FK21309"].FieldEdits()); // FundingCode
        }
    }
}
