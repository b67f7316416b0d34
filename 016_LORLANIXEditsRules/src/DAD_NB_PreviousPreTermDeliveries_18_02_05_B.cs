/*
 * Runs edit "18 02 05b NB". The record's fiscal year picks a rule set from DAD_EditMethodFactory,
 * and NB_PreviousPreTermDeliveries_18_02_05_B receives FK10014, the MATERNITYNEWBORN record
 * setting and FK11903, reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_PreviousPreTermDeliveries_18_02_05_B
    /// </summary>
    public class DAD_NB_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        /// <summary>
        /// DAD_NB_PreviousPreTermDeliveries_18_02_05_B
        /// </summary>
        public DAD_NB_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 02 05b NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The setting sits between the two field values to match the method's parameters. With
            // no rule set for the year, nothing is read or reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_PreviousPreTermDeliveries_18_02_05_B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11903"].FieldEdit(1)
            );
        }
    }
}
