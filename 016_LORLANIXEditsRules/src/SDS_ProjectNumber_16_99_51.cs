/*
 * Runs edit 16 99 51 by passing the occurrence number and the FK21703 field collection to
 * ProjectNumber_16_99_51 on the fiscal-year edit-methods object. The occurrence number goes
 * through unchanged.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 99 51
    /// Edit Method: SDS_ProjectNumber_16_99_51
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3703] = "")
    /// </summary>
    public class SDS_ProjectNumber_16_99_51 : cEdit
    {
        public SDS_ProjectNumber_16_99_51(IModule module, bool externalOccurrence)
            : base(module, "16 99 51", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create returns null, the ?. on the next line skips the call and the edit adds
            // no message.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectNumber_16_99_51(messages, occurrenceNumber,
                                         Module.Fields["FK21703"].FieldEdits()); // ReportingStatus
        }
    }
}
