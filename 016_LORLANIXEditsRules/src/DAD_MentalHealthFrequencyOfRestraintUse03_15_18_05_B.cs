/*
 * Forwards edit 15 18 05B:03 to the fiscal-year method set with InstitutionType, the FK10903
 * collection and the first values of the FK11620 and FK11621 pair.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// "If 10.3.02 = [MD-1789] then NOT ([MD-3584] = "1", Entry 15.17.16 = "[MD-3528]"
    /// and Entry 15.17.16:03 = "[MD-3524]")
    /// </summary>
    public class DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B : cEdit
    {
        public DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05B:03", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // The pair is passed in key order, FK11620 then FK11621, matching the 01, 02 and 04
            // variants.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse03_15_18_05_B(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11620"].FieldEdit(1), Module.Fields["FK11621"].FieldEdit(1));
        }

    }
}
