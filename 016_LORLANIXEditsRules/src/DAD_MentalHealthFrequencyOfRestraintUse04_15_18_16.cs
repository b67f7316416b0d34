namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NOT (Entry exists [MD-9050] and same as Entry [MD-3556], then Entry(s) [MA-3004] must not equal "[MA-1022]) 
    /// </summary>  
    public class DAD_MentalHealthFrequencyOfRestraintUse04_15_18_16 : cEdit
    {
        /// <summary>
        /// Registers under "15 18 16:04", the last variant, which reads the final pair, FK11622 and
        /// FK11623.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse04_15_18_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 16:04", externalOccurrence)
        {

        }

        /// <summary>
        /// When the fiscal year has no rule set, Create returns null and the check adds no message.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11622 and then FK11623. The rule-set method reads them
            // in this positional order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse04_15_18_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11622"].FieldEdit(1), Module.Fields["FK11623"].FieldEdit(1));
        }
    }
}
