/*
 * Runs edit "16 07 05 ON" with FK10014, File_Type and three collections: FK11710, FK11703 and
 * FK11704. The occurrence number is forced to 0 for an external edit, and the checker comes from
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ProjectField7_16_07_05 : cEdit
    {
        /// <summary>
        /// The edit code "16 07 05 ON" is fixed for every instance.
        /// </summary>
        public DAD_ON_ProjectField7_16_07_05(IModule module, bool externalOccurrence)
        : base(module, "16 07 05 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // ExternalOccurrence true replaces the caller's occurrence number with 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The three collections are passed in the order FK11710, FK11703, FK11704. Changing
            // that order changes which field each parameter receives.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_ProjectField7_16_07_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK11710"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    , Module.Fields["FK11704"].FieldEdits()
                    );
        }

    }
}
