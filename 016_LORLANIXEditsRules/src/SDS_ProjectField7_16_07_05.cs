/*
 * Runs edit 16 07 05 by forwarding the occurrence number and the FieldEdits() collection of field
 * FK21710 to ProjectField7_16_07_05. The method is on the edit-methods object picked by the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 07 05
    /// Edit Method: SDS_ProjectField7_16_07_05
    /// From 002 ValidateFormat: > 2
    /// </summary>
    public class SDS_ProjectField7_16_07_05 : cEdit
    {
        public SDS_ProjectField7_16_07_05(IModule module, bool externalOccurrence)
            : base(module, "16 07 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Should Create return null, the ?. call is skipped and no message results.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectField7_16_07_05(messages, occurrenceNumber,
                                         Module.Fields["FK21710"].FieldEdits());  // Section3
        }
    }
}
