/*
 * Forwards edit 11 22 16 to the fiscal-year method set along with the record's InstitutionType
 * setting. It is the only joint identifier edit here that receives that setting.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NOT (Entry [MD-11521] or [MD-11528] and entry [MD-11531] or [MD-11544] and [MD-11542] or [MD-11543])
    /// </summary>    
    public class DAD_InterventionJointIdentifier_11_22_16 : cEdit
    {
        public DAD_InterventionJointIdentifier_11_22_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "11 22 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Unlike the 05 edits, this one adds FK11332 between FK11320 and FK11331. The argument
            // order must match the method's parameter list.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                InterventionJointIdentifier_11_22_16(messages, occurrenceNumber, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11309"].FieldEdits(), Module.Fields["FK11311"].FieldEdits(), Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11332"].FieldEdits(), Module.Fields["FK11331"].FieldEdits());
        }
    }
}
