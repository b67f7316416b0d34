/*
 * Runs Ontario edit "11 11 16 ON" through the year-specific checker. It passes the single FK10014
 * field and six per-occurrence collections. The occurrence number becomes 0 when the edit is
 * external.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_Anaesthetist_11_11_16 : cEdit
    {
        /// <summary>
        /// The "ON" suffix in the edit code separates this edit from the plain "11 11 16" one.
        /// </summary>
        public DAD_ON_Anaesthetist_11_11_16(IModule module, bool externalOccurrence)
        : base(module, "11 11 16 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit always forwards occurrence 0 rather than the number it was called
            // with.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK10014 goes through FieldEdit(), while the other six keys go through FieldEdits().
            // The checker relies on this order of arguments.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_Anaesthetist_11_11_16(messages
                    , occurrenceNumber
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.Fields["FK11318"].FieldEdits()
                    , Module.Fields["FK11304"].FieldEdits()
                    , Module.Fields["FK11319"].FieldEdits()
                    , Module.Fields["FK11311"].FieldEdits()
                    , Module.Fields["FK11320"].FieldEdits()
                    , Module.Fields["FK11309"].FieldEdits()
                    );
        }

    }
}
