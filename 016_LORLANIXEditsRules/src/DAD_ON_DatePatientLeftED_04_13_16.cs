/*
 * Runs edit "04 13 16 ON" at record level. It passes FK10014, the record's File_Type setting,
 * FK10309 and FK10306 to the checker for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_DatePatientLeftED_04_13_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so callers may omit it.
        /// </summary>
        public DAD_ON_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false)
        : base(module, "04 13 16 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is never forwarded and no field collection is used, so every call
            // checks the same single values. A null factory result skips the check.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_DatePatientLeftED_04_13_16(messages
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK10309"].FieldEdit()
                    , Module.Fields["FK10306"].FieldEdit()
                    );
        }

    }
}
