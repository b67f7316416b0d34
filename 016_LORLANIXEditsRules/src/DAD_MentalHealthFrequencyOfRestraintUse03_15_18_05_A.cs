/*
 * Forwards edit 15 18 05A, variant 03, to the method set built for the fiscal year. It sends
 * InstitutionType, the FK10903 collection and the first FK11621 value.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If 10.3.02 = [MD-1789] then Entry [MD-3557] must equal "[MD-3520]" 
    /// </summary>  
    public class DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A : cEdit
    {
        public DAD_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 05A", externalOccurrence)
        {

        }

        /// <summary>
        /// The occurrence number is ignored, so each call checks the same first FK11621 value.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                 MentalHealthFrequencyOfRestraintUse03_15_18_05_A(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK11621"].FieldEdit(1));
        }

    }
}
