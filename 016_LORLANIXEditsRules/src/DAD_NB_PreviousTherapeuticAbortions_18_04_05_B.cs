/*
 * Runs edit "18 04 05b NB". The record's fiscal year picks a rule set, and
 * NB_PreviousTherapeuticAbortions_18_04_05_B receives FK10014, the MATERNITYNEWBORN record setting
 * and FK11905, reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_PreviousTherapeuticAbortions_18_04_05_B
    /// </summary>
    public class DAD_NB_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        /// <summary>
        /// DAD_NB_PreviousTherapeuticAbortions_18_04_05_B
        /// </summary>
        public DAD_NB_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 04 05b NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The arguments are positional: field, setting, field. When the factory yields null
            // for the year, the call and its reads are skipped.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_PreviousTherapeuticAbortions_18_04_05_B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11905"].FieldEdit(1)
            );
        }
    }
}
