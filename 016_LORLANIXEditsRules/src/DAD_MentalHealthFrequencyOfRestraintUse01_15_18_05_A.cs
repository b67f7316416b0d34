/*
 * Forwards edit 15 18 05A to the fiscal-year method set with the InstitutionType setting, the
 * FK10903 field collection and the first FK11617 value.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then Entry [MD-3557] must equal "[MD-3518]" 
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A : cEdit
    {
        /// <summary>
        /// The identifier "15 18 05A" is shared with the 02, 03 and 04 variants; only the FK field
        /// passed differs.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse01_15_18_05_A(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11617"].FieldEdit(1));
        }


    }
}
