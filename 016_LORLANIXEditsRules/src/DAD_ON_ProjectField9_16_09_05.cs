/*
 * Runs edit "16 09 05 ON" with FK10014, File_Type and the FK11712 and FK11703 collections. The
 * checker is chosen by fiscal year, and the occurrence number is zeroed for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ProjectField9_16_09_05 : cEdit
    {
        /// <summary>
        /// The edit code "16 09 05 ON" goes to cEdit with the module and the external flag.
        /// </summary>
        public DAD_ON_ProjectField9_16_09_05(IModule module, bool externalOccurrence)
        : base(module, "16 09 05 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // With ExternalOccurrence set, the forwarded occurrence is 0.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // The check is skipped when no checker exists for the record's fiscal year.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_ProjectField9_16_09_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK11712"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
