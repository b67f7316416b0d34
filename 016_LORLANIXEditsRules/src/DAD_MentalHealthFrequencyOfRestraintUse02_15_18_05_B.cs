/*
 * Forwards edit 15 18 05B:02 to the fiscal-year method set with InstitutionType, the FK10903
 * collection and the first values of FK11618 and FK11619.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then NOT ( [MD-3584] = "1", Entry 15.17.16 = "[MD-3525]" , and Entry 15.17.16:02 = "[MD-3522]" or "[MD-3529]").
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B : cEdit
    {

        public DAD_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05B:02", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // The occurrenceNumber argument is not used. Every field value except the FK10903
            // collection is read at occurrence 1, so all calls check the same pair.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse02_15_18_05_B(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11618"].FieldEdit(1), Module.Fields["FK11619"].FieldEdit(1));
        }

    }
}
