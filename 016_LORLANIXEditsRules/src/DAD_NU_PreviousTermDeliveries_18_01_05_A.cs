/*
 * Runs edit "18 01 05a NU". The record's fiscal year picks a rule set, and
 * NU_PreviousTermDeliveries_18_01_05_A receives FK10014, the MATERNITYNEWBORN record setting and
 * FK11902, reporting into messages.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_PreviousTermDeliveries_18_01_05_A
    /// </summary>
    public class DAD_NU_PreviousTermDeliveries_18_01_05_A : cEdit
    {
        /// <summary>
        /// DAD_NU_PreviousTermDeliveries_18_01_05_A
        /// </summary>
        public DAD_NU_PreviousTermDeliveries_18_01_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 01 05a NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The "B" edit reads the same three values but calls a separate method. A null rule
            // set skips this call entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousTermDeliveries_18_01_05_A(messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.MATERNITYNEWBORN],
                Module.Fields["FK11902"].FieldEdit(1)
            );
        }
    }
}
