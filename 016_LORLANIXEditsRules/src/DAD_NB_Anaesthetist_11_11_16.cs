/*
 * Runs edit "11 11 16 NB", forwarding the occurrence number along with the field data. The
 * record's fiscal year selects a rule set, and NB_Anaesthetist_11_11_16 gets messages, the
 * occurrence number, FK10014 through FieldEdit(1), and six more fields through FieldEdits().
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NB_Anaesthetist_11_11_16
    /// </summary>
    public class DAD_NB_Anaesthetist_11_11_16 : cEdit
    {
        /// <summary>
        /// DAD_NB_Anaesthetist_11_11_16
        /// </summary>
        public DAD_NB_Anaesthetist_11_11_16(IModule module, bool externalOccurrence)
            : base(module, "11 11 16 NB", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence the number is forced to 0 before it is forwarded.
            // Otherwise the caller's value, say 2, passes through unchanged.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11304, FK11311, FK11320, FK11319, FK11309 and FK11318 are read with the
            // argument-less FieldEdits() rather than FieldEdit(1). Their order must match the
            // method's parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_Anaesthetist_11_11_16(messages,
                occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11319"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits(),
                Module.Fields["FK11318"].FieldEdits()
            );
        }
    }
}
