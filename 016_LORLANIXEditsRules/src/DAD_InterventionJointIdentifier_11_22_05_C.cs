/*
 * Forwards edit 11 22 05C to the method set chosen by fiscal year. It uses the same occurrence
 * handling and the same four field collections as 11 22 05A and 05B.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If Entry = [MD-11531] then Entry  [MD-11521] or [MD-11528] should not
    ///                Entry = [MD-1779].  
    /// </summary>
    public class DAD_InterventionJointIdentifier_11_22_05_C : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_05_C(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 22 05C", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // An external occurrence sends 0 in place of the number supplied by the caller.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                InterventionJointIdentifier_11_22_05_C(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11331"].FieldEdits());
        }
    }
}
