/*
 * Runs edit "03 03 16 ON" with FK10014, the record's File_Type setting and the FK10105 field. The
 * checker is selected by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence is required here but is not read by Validate.
        /// </summary>
        public DAD_ON_ResidenceCode_03_03_16(IModule module, bool externalOccurrence)
        : base(module, "03 03 16 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // File_Type sits between the two fields in the argument list, so the order must match
            // the checker's parameters.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_ResidenceCode_03_03_16(messages
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.ModuleElement.RecordElement[eRecordSettingKey.File_Type]
                    , Module.Fields["FK10105"].FieldEdit()
                    );
        }

    }
}
