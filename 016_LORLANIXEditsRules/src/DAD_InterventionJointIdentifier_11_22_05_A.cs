/*
 * Runs edit 11 22 05A by passing an occurrence number and four joint-related field collections to
 * the fiscal-year method set built by DAD_EditMethodFactory.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If Entry [MD-11521] or [MD-11528] then Entry [MD-11531] must equal [MD-11543] or [MD-11544]   
    /// </summary> 
    public class DAD_InterventionJointIdentifier_11_22_05_A : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_05_A(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 22 05A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // For an external occurrence the number sent on is forced to 0. Only the local
            // parameter changes; the caller keeps its own value.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                InterventionJointIdentifier_11_22_05_A(messages, occurrenceNumber, Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(), Module.Fields["FK11331"].FieldEdits());
        }
    }
}
