/*
 * Runs edit 17 04 05 on FK11811 through the factory implementation for the record's fiscal year.
 * If no implementation exists for that year, no call is made and this code adds no message.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class DAD_Plasma_17_04_05 : cEdit
    {
        public DAD_Plasma_17_04_05(IModule module, bool externalOccurrence)
            : base(module, "17 04 05", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Plasma_17_04_05(
                messages,
                Module.Fields["FK11811"].FieldEdit(1)
            );
        }
    }
}
