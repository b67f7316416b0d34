/*
 * Runs edit "17 01 16" with the record's Reference_Year and File_Type settings and the single
 * FK11802, FK10014 and FK10305 fields. The checker is chosen by fiscal year, and the occurrence
 * number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_TransfusionIndicator_17_01_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false and is never read by Validate.
        /// </summary>
        public DAD_TransfusionIndicator_17_01_16(IModule module, bool externalOccurrence = false)
        : base(module, "17 01 16", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The two record settings come before the three fields in the argument list.
            // Reference_Year is passed as data, while FiscalYear only chooses the checker.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransfusionIndicator_17_01_16(messages
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.Reference_Year]
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK11802"].FieldEdit()
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.Fields["FK10305"].FieldEdit()
                    );
        }

    }
}
