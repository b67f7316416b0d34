/*
 * Forwards edit 15 18 05B:04 to the fiscal-year method set with InstitutionType, the FK10903
 * collection and the first values of FK11622 and FK11623.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then NOT ( [MD-3584] = "1", Entry 15.17.16 = "[MD-3531]", and Entry 15.17.16:04 = "[MD-3524]" ) 
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B : cEdit
    {
        /// <summary>
        /// There is no default for externalOccurrence, so callers must pass it. Here the flag is
        /// only handed to the base class.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05B:04", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse04_15_18_05_B(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11622"].FieldEdit(1), Module.Fields["FK11623"].FieldEdit(1));
        }

    }
}
