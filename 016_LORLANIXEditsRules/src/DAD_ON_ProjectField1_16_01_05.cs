/*
 * Runs edit "16 01 05 ON" for one occurrence. It passes FK10014, the record's File_Type setting,
 * and the FK11704 and FK11703 collections to the fiscal-year checker. The occurrence number is
 * zeroed for an external edit.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ProjectField1_16_01_05 : cEdit
    {
        /// <summary>
        /// The edit code "16 01 05 ON" differs from the sibling "16 01 16 ON" class only in this
        /// string and in the factory method called.
        /// </summary>
        public DAD_ON_ProjectField1_16_01_05(IModule module, bool externalOccurrence)
        : base(module, "16 01 05 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // External edits forward 0 instead of the caller's occurrence number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;

            // FK11704 comes before FK11703 here, and the checker's parameter order depends on
            // that.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_ProjectField1_16_01_05(messages
                    , occurrenceNumber
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK11704"].FieldEdits()
                    , Module.Fields["FK11703"].FieldEdits()
                    );
        }

    }
}
