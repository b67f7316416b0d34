/*
 * Runs edit 16 11 05 by forwarding the occurrence number and the FieldEdits() collection of field
 * FK21714 to ProjectField11_16_11_05. The method is on the edit-methods object built for the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 11 05
    /// Edit Method: SDS_ProjectField11_16_11_05
    /// From 002 ValidateFormat: > 3
    /// </summary>
    public class SDS_ProjectField11_16_11_05 : cEdit
    {
        public SDS_ProjectField11_16_11_05(IModule module, bool externalOccurrence)
            : base(module, "16 11 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When Create yields null, the ?. call is skipped and no message is added for this
            // edit.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectField11_16_11_05(messages, occurrenceNumber,
                                         Module.Fields["FK21714"].FieldEdits());  // Section5
        }
    }
}
