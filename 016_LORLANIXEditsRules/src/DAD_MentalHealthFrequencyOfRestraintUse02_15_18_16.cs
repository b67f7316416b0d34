namespace LORLANIX.EditsRules
{
    /// <summary>
    /// "NOT (Entry exists [MD-9050] and same as Entry [MD-3555], then Entry(s) [MA-3004] must not equal "[MA-1023]") 
    /// </summary> 
    public class DAD_MentalHealthFrequencyOfRestraintUse02_15_18_16 : cEdit
    {
        /// <summary>
        /// Registers under "15 18 16:02", the second variant, which reads the pair after the one
        /// used by :01.
        /// </summary>
        public DAD_MentalHealthFrequencyOfRestraintUse02_15_18_16(ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "15 18 16:02", externalOccurrence)
        {

        }

        /// <summary>
        /// When the fiscal year has no rule set, Create returns null and no validation happens.
        /// </summary>
        public override void Validate(int occurrenceNumber, ClassInterfaces.IMessages messages)
        {
            // Passes only occurrence 1 of FK11618 and FK11619. The rule-set method reads them by
            // position, so keep this order.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                MentalHealthFrequencyOfRestraintUse02_15_18_16(messages, Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstitutionType],
                Module.Fields["FK11618"].FieldEdit(1), Module.Fields["FK11619"].FieldEdit(1));
        }

    }
}
