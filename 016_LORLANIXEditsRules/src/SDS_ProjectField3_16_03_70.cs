/*
 * Runs edit 16 03 70 by forwarding the occurrence number and nine field collections to
 * ProjectField3_16_03_70 on the edit-methods object selected by the record's fiscal year. FK21706
 * is first, the reporting status FK21703 second, and FK21707 through FK21713 follow in key order.
 * The occurrence number is passed unchanged.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 03 70
    /// Edit Method: SDS_ProjectField3_16_03_70
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3670] = ""
    /// </summary>
    public class SDS_ProjectField3_16_03_70 : cEdit
    {
        public SDS_ProjectField3_16_03_70(IModule module, bool externalOccurrence)
            : base(module, "16 03 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Binding is positional, so the field under test must stay first and the reporting
            // status second. A null from Create skips the call and produces no message.
            DAD?.ProjectField3_16_03_70(messages, occurrenceNumber,
                                         Module.Fields["FK21706"].FieldEdits(),  // ProjectField
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21707"].FieldEdits(),  // Section1
                                         Module.Fields["FK21708"].FieldEdits(),  // Section2A
                                         Module.Fields["FK21709"].FieldEdits(),  // Section2B
                                         Module.Fields["FK21710"].FieldEdits(),  // Section3
                                         Module.Fields["FK21711"].FieldEdits(),  // Section3A
                                         Module.Fields["FK21712"].FieldEdits(),  // Section3B
                                         Module.Fields["FK21713"].FieldEdits()); // Section4
        }
    }
}
