namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NOT (Entry exists [MD-9050] and same as Entry [MD-3557], 
    /// then Entry(s) [MA-3004] must not equal "[MA-1021]"
    /// </summary>  
    public class DAD_MentalHealthFrequencyOfRestraintUse01_15_18_16 : cEdit
    {
        /// <summary>
        /// Registers under "15 18 16:01". Variants 02 to 04 each read the next field pair.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse01_15_18_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 16:01", externalOccurrence)
        {

        }

        /// <summary>
        /// When the fiscal year has no rule set, the ?. skips the check and adds no message.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of FK11616 and FK11617, in that order, because the
            // rule compares the two fields as a pair.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse01_15_18_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11616"].FieldEdit(1), Module.Fields["FK11617"].FieldEdit(1));
        }


    }
}
