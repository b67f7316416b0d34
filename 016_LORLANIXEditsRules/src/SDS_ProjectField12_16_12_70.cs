/*
 * Runs edit 16 12 70 by forwarding the occurrence number and six field collections to
 * ProjectField12_16_12_70 on the fiscal-year edit-methods object. The collections are FK21715, the
 * reporting status FK21703, then FK21714 and FK21716 through FK21718. The occurrence number is
 * passed unchanged.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 12 70
    /// Edit Method: SDS_ProjectField12_16_12_70
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3712] = "" AND FieldItem [3715] = "" AND FieldItem [3716] = "" AND FieldItem [3717] = "" AND FieldItem [3718] = "")
    /// </summary>
    public class SDS_ProjectField12_16_12_70 : cEdit
    {
        public SDS_ProjectField12_16_12_70(IModule module, bool externalOccurrence)
            : base(module, "16 12 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Binding is positional: the FK21715 field under test leads, the reporting status is
            // second, and the four related fields follow in key order. Adding or moving a field
            // means matching the target method's parameter list. A null from Create skips the
            // call.
            DAD?.ProjectField12_16_12_70(messages, occurrenceNumber,
                                         Module.Fields["FK21715"].FieldEdits(),  // Section6
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21714"].FieldEdits(),  // Section5
                                         Module.Fields["FK21716"].FieldEdits(),  // Section5A
                                         Module.Fields["FK21717"].FieldEdits(),  // Section5B
                                         Module.Fields["FK21718"].FieldEdits()); // Section5C
        }
    }
}
