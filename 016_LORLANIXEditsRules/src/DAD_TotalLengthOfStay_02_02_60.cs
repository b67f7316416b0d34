/*
 * Runs edit "02 02 60" at record level with the File_Type setting and the single FK10302 and
 * FK10402 fields. The checker comes from the record's fiscal year, and occurrence numbers are
 * ignored.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_TotalLengthOfStay_02_02_60 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false.
        /// </summary>
        public DAD_TotalLengthOfStay_02_02_60(IModule module, bool externalOccurrence = false)
        : base(module, "02 02 60", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only single-value fields and a record setting are passed, so every call checks the
            // same values.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TotalLengthOfStay_02_02_60(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK10302"].FieldEdit()
                    , Module.Fields["FK10402"].FieldEdit()
                    );
        }

    }
}
