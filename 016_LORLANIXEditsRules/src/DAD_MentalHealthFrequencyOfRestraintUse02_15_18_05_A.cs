/*
 * Forwards edit 15 18 05A, variant 02, to the fiscal-year method set with InstitutionType, the
 * FK10903 collection and the first FK11619 value.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then Entry [MD-3557] must equal "[MD-3519]" 
    /// </summary>  
    public class DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A : cEdit
    {
        public DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // If the factory returns null for the record's fiscal year, the null-conditional call
            // skips the check and adds no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse02_15_18_05_A(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11619"].FieldEdit(1));
        }

    }
}
