/*
 * Runs edit "18 01 05b NB". The record's fiscal year picks a rule set, and
 * NB_PreviousTermDeliveries_18_01_05_B receives FK10014, the MATERNITYNEWBORN record setting and
 * FK11902, reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_PreviousTermDeliveries_18_01_05_B
    /// </summary>
    public class DAD_NB_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        /// <summary>
        /// DAD_NB_PreviousTermDeliveries_18_01_05_B
        /// </summary>
        public DAD_NB_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 01 05b NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The setting comes from the record element, not from Module.Fields. A null rule set
            // means none of the three values is evaluated.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_PreviousTermDeliveries_18_01_05_B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }
}
