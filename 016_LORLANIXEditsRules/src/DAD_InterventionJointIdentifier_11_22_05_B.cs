/*
 * Forwards edit 11 22 05B to the fiscal-year method set. The occurrence number is reset to 0 when
 * the edit runs as an external occurrence.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If Entry = [MD-11521] or [MD-11528], then Entry [MD-11531] should not equal [MD-11542] or [MD-11543]  
    /// </summary>    
    public class DAD_InterventionJointIdentifier_11_22_05_B : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_05_B(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 22 05B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Sends the same four field collections, in the same order, as 11 22 05A. If the
            // factory returns null for the fiscal year, nothing is checked.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                InterventionJointIdentifier_11_22_05_B(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11331"].FieldEdits());
        }
    }
}
