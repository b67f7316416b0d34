/*
 * Runs edit "13 02 05 NB", forwarding an occurrence number. The record's fiscal year picks a rule
 * set, and NB_SpecialCareUnit_13_02_05 receives messages, that number, FK10014 via FieldEdit(1)
 * and FK11403 via the argument-less FieldEdits().
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_SpecialCareUnit_13_02_05
    /// </summary>
    public class DAD_NB_SpecialCareUnit_13_02_05 : cEdit
    {
        /// <summary>
        /// DAD_NB_SpecialCareUnit_13_02_05
        /// </summary>
        public DAD_NB_SpecialCareUnit_13_02_05(IModule module, bool externalOccurrence)
            : base(module, "13 02 05 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence replaces the incoming number with 0 before forwarding;
            // otherwise a value such as 3 reaches the rule method unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_SpecialCareUnit_13_02_05(messages,
                occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11403"].FieldEdits()
            );
        }
    }
}
