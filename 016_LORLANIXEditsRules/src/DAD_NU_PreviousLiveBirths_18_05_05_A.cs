/*
 * Runs edit "18 05 05a NU" by passing FK10014, the record's MATERNITYNEWBORN setting and FK11906
 * to NU_PreviousLiveBirths_18_05_05 on the rule set that DAD_EditMethodFactory returns for the
 * fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_PreviousLiveBirths_18_05_05_A
    /// </summary>
    public class DAD_NU_PreviousLiveBirths_18_05_05_A : cEdit
    {
        /// <summary>
        /// DAD_NU_PreviousLiveBirths_18_05_05_A
        /// </summary>
        public DAD_NU_PreviousLiveBirths_18_05_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 05 05a NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The target method name carries no "A" suffix, unlike this class. The arguments are
            // positional: field, setting, field.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousLiveBirths_18_05_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11906"].FieldEdit(1)
            );
        }
    }
}
