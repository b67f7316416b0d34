/*
 * Runs edit "16 13 19" with the nine collections that "16 13 05b" uses, plus the single FK10402
 * field at the end. It calls the checker for the record's fiscal year, and the occurrence number
 * is zeroed when the edit is external.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectField13_16_13_19 : cEdit
    {
        /// <summary>
        /// The "16 13 19" code is passed to cEdit along with the module and the external flag.
        /// </summary>
        public DAD_ProjectField13_16_13_19(IModule module, bool externalOccurrence)
        : base(module, "16 13 19", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external edit forwards occurrence 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // Keeping the nine collections in the same order as in DAD_ProjectField13_16_13_05_B
            // lets both checkers read the same positions. FK10402 is the tenth, single-valued
            // argument.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectField13_16_13_19(messages
                    , occurrenceNumber
                    , Module.Fields["FK11716"].FieldEdits()
                    , Module.Fields["FK11717"].FieldEdits()
                    , Module.Fields["FK11718"].FieldEdits()
                    , Module.Fields["FK11719"].FieldEdits()
                    , Module.Fields["FK11720"].FieldEdits()
                    , Module.Fields["FK11723"].FieldEdits()
                    , Module.Fields["FK11724"].FieldEdits()
                    , Module.Fields["FK11725"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    , Module.Fields["FK10402"].FieldEdit()
                    );
        }

    }
}
