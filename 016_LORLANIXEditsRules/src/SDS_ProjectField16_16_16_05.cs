/*
 * Runs edit 16 16 05 by forwarding the occurrence number and the FieldEdits() collection of field
 * FK21719 to ProjectField16_16_16_05. The method is on the edit-methods object built for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 16 05
    /// Edit Method: SDS_ProjectField16_16_16_05
    /// From 002 ValidateFormat: > 6
    /// </summary>
    public class SDS_ProjectField16_16_16_05 : cEdit
    {
        public SDS_ProjectField16_16_16_05(IModule module, bool externalOccurrence)
            : base(module, "16 16 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create turns the ?. call into a no-op, leaving no message for this edit.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectField16_16_16_05(messages, occurrenceNumber,
                                         Module.Fields["FK21719"].FieldEdits());  // Section7
        }
    }
}
