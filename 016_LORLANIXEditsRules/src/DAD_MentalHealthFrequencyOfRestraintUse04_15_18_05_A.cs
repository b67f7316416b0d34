/*
 * Forwards edit 15 18 05A, variant 04, to the fiscal-year method set with InstitutionType, the
 * FK10903 collection and the first FK11623 value.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 03.10.32 = [MD-1789] then [MD-3557] must equal "[MD-3522]" 
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A : cEdit
    {
        public DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // The fiscal year is read from the record element and the factory is called again on
            // every Validate.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse04_15_18_05_A(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11623"].FieldEdit(1));
        }

    }
}
