/*
 * Runs edit 16 03 71 by handing the occurrence number and nine field collections to
 * ProjectField3_16_03_71 on the fiscal-year edit-methods object. FK21706 comes first, then the
 * reporting status FK21703, then FK21707 through FK21713 in ascending key order. The occurrence
 * number is used as received.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 03 71
    /// Edit Method: SDS_ProjectField3_16_03_71
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 03 70] = "" AND FieldItem [16 03 72] = "" AND FieldItem [16 03 73] = "")
    /// </summary>
    public class SDS_ProjectField3_16_03_71 : cEdit
    {
        public SDS_ProjectField3_16_03_71(IModule module, bool externalOccurrence)
            : base(module, "16 03 71", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The nine arguments are positional; reordering them would pass each field to a
            // different parameter of the target method. When Create returns null, the ?. call is
            // skipped and nothing is reported.
            DAD?.ProjectField3_16_03_71(messages, occurrenceNumber,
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
