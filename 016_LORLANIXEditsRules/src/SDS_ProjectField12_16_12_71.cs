/*
 * Runs edit 16 12 71 by handing the occurrence number and six field collections to
 * ProjectField12_16_12_71 on the fiscal-year edit-methods object. FK21715 comes first, then the
 * reporting status FK21703, then FK21714 and FK21716 through FK21718. The occurrence number is not
 * reset for external occurrences.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 12 71
    /// Edit Method: SDS_ProjectField12_16_12_71
    /// From 001 ValidateQuarter: ((Qtr ≠ 1) AND FieldItem [16 12 70] = "" AND FieldItem [16 12 72] = "" AND FieldItem [16 12 73] = "")
    /// </summary>
    public class SDS_ProjectField12_16_12_71 : cEdit
    {
        public SDS_ProjectField12_16_12_71(IModule module, bool externalOccurrence)
            : base(module, "16 12 71", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The argument order is positional and must match the target method. When Create
            // returns null, ?. skips the call and no message is raised.
            DAD?.ProjectField12_16_12_71(messages, occurrenceNumber,
                                         Module.Fields["FK21715"].FieldEdits(),  // Section6
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21714"].FieldEdits(),  // Section5
                                         Module.Fields["FK21716"].FieldEdits(),  // Section5A
                                         Module.Fields["FK21717"].FieldEdits(),  // Section5B
                                         Module.Fields["FK21718"].FieldEdits()); // Section5C
        }
    }
}
