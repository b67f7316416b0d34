/*
 * Runs edit 17 01 05c on FK11802 alone, the first field that the a and b forms also pass. It goes
 * through the implementation DAD_EditMethodFactory returns for the record's fiscal year, and a
 * null result skips the call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    // 17 01 05c - Transfusion Indicator
    public class DAD_TransfusionIndicator_17_01_05_C : cEdit
    {
        public DAD_TransfusionIndicator_17_01_05_C(IModule module, bool externalOccurrence)
            : base(module, "17 01 05c", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TransfusionIndicator_17_01_05_C(
                messages,
                Module.Fields["FK11802"].FieldEdit(1)
            );
        }
    }
}
