/*
 * Runs edit "07 01 56 ON" with three single fields, FK10014, FK10903 and FK10305. It uses the
 * checker for the record's fiscal year and ignores occurrence numbers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_MainPatient_Service_07_01_56 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false.
        /// </summary>
        public DAD_ON_MainPatient_Service_07_01_56(IModule module, bool externalOccurrence = false)
        : base(module, "07 01 56 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only single-value FieldEdit() results are passed, so the outcome does not depend on
            // occurrenceNumber.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_MainPatient_Service_07_01_56(messages
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.Fields["FK10903"].FieldEdit()
                    , Module.Fields["FK10305"].FieldEdit()
                    );
        }

    }
}
