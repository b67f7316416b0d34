/*
 * Runs edit "16 00 16" with every project-field collection this edit reads, 25 in all, from
 * FK11703 up to FK11729 in ascending key order. It forwards them to the checker for the record's
 * fiscal year. The occurrence number is zeroed when the edit is external, so the checker sees all
 * the fields for that one occurrence at once.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectNumber_16_00_16 : cEdit
    {
        /// <summary>
        /// The edit code is "16 00 16".
        /// </summary>
        public DAD_ProjectNumber_16_00_16(IModule module, bool externalOccurrence)
        : base(module, "16 00 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence true, the checker receives occurrence 0 rather than the
            // caller's number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The 25 collections are positional and in ascending key order. Adding or removing a
            // key here must be matched in the checker's parameter list, or every later argument
            // shifts by one. Unlike the individual project-field edits, FK11703 comes first. A
            // null result from Create skips the whole check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ProjectNumber_16_00_16(messages
                    , occurrenceNumber
                    , Module.Fields["FK11703"].FieldEdits()
                    , Module.Fields["FK11704"].FieldEdits()
                    , Module.Fields["FK11705"].FieldEdits()
                    , Module.Fields["FK11706"].FieldEdits()
                    , Module.Fields["FK11707"].FieldEdits()
                    , Module.Fields["FK11708"].FieldEdits()
                    , Module.Fields["FK11709"].FieldEdits()
                    , Module.Fields["FK11710"].FieldEdits()
                    , Module.Fields["FK11711"].FieldEdits()
                    , Module.Fields["FK11712"].FieldEdits()
                    , Module.Fields["FK11713"].FieldEdits()
                    , Module.Fields["FK11714"].FieldEdits()
                    , Module.Fields["FK11715"].FieldEdits()
                    , Module.Fields["FK11716"].FieldEdits()
                    , Module.Fields["FK11717"].FieldEdits()
                    , Module.Fields["FK11718"].FieldEdits()
                    , Module.Fields["FK11719"].FieldEdits()
                    , Module.Fields["FK11720"].FieldEdits()
                    , Module.Fields["FK11723"].FieldEdits()
                    , Module.Fields["FK11724"].FieldEdits()
                    , Module.Fields["FK11725"].FieldEdits()
                    , Module.Fields["FK11726"].FieldEdits()
                    , Module.Fields["FK11727"].FieldEdits()
                    , Module.Fields["FK11728"].FieldEdits()
                    , Module.Fields["FK11729"].FieldEdits()
                    );
        }

    }
}
