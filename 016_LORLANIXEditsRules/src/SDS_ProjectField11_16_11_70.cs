/*
 * Runs edit 16 11 70 by passing the occurrence number with the FK21714 and FK21703 field
 * collections to ProjectField11_16_11_70 on the fiscal-year edit-methods object. The occurrence
 * number goes through unchanged even when ExternalOccurrence is set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 11 70
    /// Edit Method: SDS_ProjectField11_16_11_70
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3711] = ""
    /// </summary>
    public class SDS_ProjectField11_16_11_70 : cEdit
    {
        public SDS_ProjectField11_16_11_70(IModule module, bool externalOccurrence)
            : base(module, "16 11 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Binding is positional: the checked section field comes first and the reporting
            // status second. Swapping them would hand each parameter the other field.
            DAD?.ProjectField11_16_11_70(messages, occurrenceNumber,
                                         Module.Fields["FK21714"].FieldEdits(),  // Section5
                                         Module.Fields["FK21703"].FieldEdits()); // ReportingStatus
        }
    }
}
