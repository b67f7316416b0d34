/*
 * Runs edit "18 06 05 NB". The record's fiscal year selects a rule set, and
 * NB_GestationalAge_18_06_05 receives FK10014, the MATERNITYNEWBORN record setting and FK11907,
 * adding any findings to messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_GestationalAge_18_06_05
    /// </summary>
    public class DAD_NB_GestationalAge_18_06_05 : cEdit
    {
        /// <summary>
        /// DAD_NB_GestationalAge_18_06_05
        /// </summary>
        public DAD_NB_GestationalAge_18_06_05(IModule module, bool externalOccurrence)
            : base(module, "18 06 05 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If DAD_EditMethodFactory yields null for the year, the ?. skips the call, so neither
            // field nor the setting is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_GestationalAge_18_06_05(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }
}
