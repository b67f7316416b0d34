/*
 * Runs edit 16 99 51 on the FieldEdits() of FK11703 alone. It forwards occurrenceNumber as
 * received, even for external occurrences, because it has no reset to 0 like the one in 16 99 50.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_ProjectNumber_16_99_51 : cEdit
    {
        public DAD_ProjectNumber_16_99_51(IModule module, bool externalOccurrence)
            : base(module, "16 99 51", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_16_99_51(
                messages,
                occurrenceNumber,
                Module.Fields["FK11703"].FieldEdits()
            );
        }
    }
}
