/*
 * Forwards edit 15 18 05B:01 with the InstitutionType setting, the FK10903 collection and the
 * first values of the FK11616 and FK11617 pair.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then NOT ( [MD-3584] = "1", Entry 15.17.16 = "[MD-3522]" or "[MD-3529]", and Entry 15.17.16:02 = "[MD-3523]" )
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B : cEdit
    {
        /// <summary>
        /// The ":01" suffix sets this identifier apart from the 02 to 04 variants, which check the
        /// FK11618/19, FK11620/21 and FK11622/23 pairs.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05B:01", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse01_15_18_05_B(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11616"].FieldEdit(1), Module.Fields["FK11617"].FieldEdit(1));
        }

    }
}
