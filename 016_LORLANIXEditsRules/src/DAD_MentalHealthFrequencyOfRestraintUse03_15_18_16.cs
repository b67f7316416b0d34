namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NOT (Entry exists [MD-9050] and same as Entry [MD-3554], then Entry(s) [MA-3004] must not equal "[MA-1020]".
    /// </summary>   
    public class DAD_MentalHealthFrequencyOfRestraintUse03_15_18_16 : cEdit
    {
        /// <summary>
        /// Registers under "15 18 16:03", the third variant, which reads the FK11620 and FK11621
        /// pair.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse03_15_18_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 16:03", externalOccurrence)
        {

        }

        /// <summary>
        /// When no rule set exists for the record's fiscal year, the ?. makes this check do
        /// nothing.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only the first occurrence of each field in the pair, in order: FK11620 and
            // then FK11621.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse03_15_18_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11620"].FieldEdit(1), Module.Fields["FK11621"].FieldEdit(1));
        }

    }
}
