/*
 * Runs edit "01 10 16 ON" at record level with four single fields, FK10014, FK10022, FK10306 and
 * FK10305. The checker comes from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ON_RegisterNumber_01_10_16 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false.
        /// </summary>
        public DAD_ON_RegisterNumber_01_10_16(IModule module, bool externalOccurrence = false)
        : base(module, "01 10 16 ON", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber is never read, so the same values are checked whatever occurrence
            // the caller passes.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .ON_RegisterNumber_01_10_16(messages
                    , Module.Fields["FK10014"].FieldEdit()
                    , Module.Fields["FK10022"].FieldEdit()
                    , Module.Fields["FK10306"].FieldEdit()
                    , Module.Fields["FK10305"].FieldEdit()
                    );
        }

    }
}
