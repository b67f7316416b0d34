/*
 * Runs edit 16 03 72 by forwarding an occurrence number and twelve field collections to
 * ProjectField3_16_03_72 on the fiscal-year edit-methods object. FK21706 leads, followed by the
 * reporting status, FK21704, FK21705, FK21707 through FK21713, and FK21304 last. External
 * occurrences are reduced to occurrence 0 first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 03 72
    /// Edit Method: SDS_ProjectField3_16_03_72
    /// From 016 ValidRange: 0-100
    /// </summary>
    public class SDS_ProjectField3_16_03_72 : cEdit
    {
        public SDS_ProjectField3_16_03_72(IModule module, bool externalOccurrence)
            : base(module, "16 03 72", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When this edit is an external occurrence, the occurrence number is replaced with 0
            // before the call, so the delegated method receives 0 instead.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // All twelve arguments bind by position, so the list must mirror the target method's
            // parameters. A null from Create makes this a no-op with no message added.
            DAD?.ProjectField3_16_03_72(messages, occurrenceNumber,
                                         Module.Fields["FK21706"].FieldEdits(),  // ProjectField
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21704"].FieldEdits(),  // Order
                                         Module.Fields["FK21705"].FieldEdits(),  // ProjectField2
                                         Module.Fields["FK21707"].FieldEdits(),  // Section1
                                         Module.Fields["FK21708"].FieldEdits(),  // Section2A
                                         Module.Fields["FK21709"].FieldEdits(),  // Section2B
                                         Module.Fields["FK21710"].FieldEdits(),  // Section3
                                         Module.Fields["FK21711"].FieldEdits(),  // Section3A
                                         Module.Fields["FK21712"].FieldEdits(),  // Section3B
                                         Module.Fields["FK21713"].FieldEdits(),  // Section4
                                         Module.Fields["FK21304"].FieldEdits()); // FundingCode
        }
    }
}
