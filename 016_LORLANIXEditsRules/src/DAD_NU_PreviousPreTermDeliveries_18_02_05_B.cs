/*
 * Runs edit "18 02 05b NU". The record's fiscal year picks a rule set, and
 * NU_PreviousPreTermDeliveries_18_02_05_B receives FK10014, the MATERNITYNEWBORN record setting
 * and FK11903, reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_PreviousPreTermDeliveries_18_02_05_B
    /// </summary>
    public class DAD_NU_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        /// <summary>
        /// DAD_NU_PreviousPreTermDeliveries_18_02_05_B
        /// </summary>
        public DAD_NU_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 02 05b NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Its inputs match the "A" edit exactly; only the called method differs. With no rule
            // set for the year, nothing is read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousPreTermDeliveries_18_02_05_B(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11903"].FieldEdit(1)
            );
        }
    }
}
