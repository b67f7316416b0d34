/*
 * Runs edit 16 04 05 by forwarding the occurrence number and the FieldEdits() collection of field
 * FK21707 to ProjectField4_16_04_05. The method is on the edit-methods object chosen from the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 04 05
    /// Edit Method: SDS_ProjectField4_16_04_05
    /// From 002 ValidateFormat: > 1
    /// </summary>
    public class SDS_ProjectField4_16_04_05 : cEdit
    {
        public SDS_ProjectField4_16_04_05(IModule module, bool externalOccurrence)
            : base(module, "16 04 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the ?. call does nothing and the edit produces no message.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectField4_16_04_05(messages, occurrenceNumber,
                                         Module.Fields["FK21707"].FieldEdits());  // Section1
        }
    }
}
