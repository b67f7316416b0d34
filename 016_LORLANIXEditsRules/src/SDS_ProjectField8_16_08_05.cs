/*
 * Runs edit 16 08 05 by forwarding the occurrence number and the FieldEdits() collection of field
 * FK21711 to ProjectField8_16_08_05. The method is on the edit-methods object chosen from the
 * record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 08 05
    /// Edit Method: SDS_ProjectField8_16_08_05
    /// From 002 ValidateFormat: > 7
    /// </summary>
    public class SDS_ProjectField8_16_08_05 : cEdit
    {
        public SDS_ProjectField8_16_08_05(IModule module, bool externalOccurrence)
            : base(module, "16 08 05", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null from Create makes the following ?. call a no-op, so the edit stays silent.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            DAD?.ProjectField8_16_08_05(messages, occurrenceNumber,
                                         Module.Fields["FK21711"].FieldEdits());  // Section3A
        }
    }
}
