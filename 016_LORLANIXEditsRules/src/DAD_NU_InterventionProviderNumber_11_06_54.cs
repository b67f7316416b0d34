/*
 * Runs edit "11 06 54 NU", which forwards an occurrence number. The record's fiscal year selects a
 * rule set, and NU_InterventionProviderNumber_11_06_54 receives messages, that number, FK10014 via
 * FieldEdit(1), and seven fields via FieldEdits(): FK11316, FK11317, FK11304, FK11311, FK11320,
 * FK11323 and FK11309.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD_NU_InterventionProviderNumber_11_06_54
    /// </summary>
    public class DAD_NU_InterventionProviderNumber_11_06_54 : cEdit
    {
        /// <summary>
        /// DAD_NU_InterventionProviderNumber_11_06_54
        /// </summary>
        public DAD_NU_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence)
            : base(module, "11 06 54 NU", externalOccurrence)
        {
        }

        /// <summary>
        /// Validate
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence always forwards 0; any other call forwards the caller's
            // number as is, so 5 stays 5.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // FK11316 and FK11317 lead this list, unlike the NB counterpart where they come last.
            // Each order must match its own method's parameters.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_InterventionProviderNumber_11_06_54(messages,
                occurrenceNumber,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11316"].FieldEdits(),
                Module.Fields["FK11317"].FieldEdits(),
                Module.Fields["FK11304"].FieldEdits(),
                Module.Fields["FK11311"].FieldEdits(),
                Module.Fields["FK11320"].FieldEdits(),
                Module.Fields["FK11323"].FieldEdits(),
                Module.Fields["FK11309"].FieldEdits()
            );
        }
    }
}
