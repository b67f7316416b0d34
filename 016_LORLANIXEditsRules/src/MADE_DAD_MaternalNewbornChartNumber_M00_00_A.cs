/*
 * Check "M00 00A" resolves the fiscal year's edit methods and passes the messages with
 * FieldEdit(1) of FK10024 and FK10020.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MaternalNewbornChartNumber_M00_00_A : cEdit
    {
        /// <summary>
        /// externalOccurrence has no default, so the edit sets must supply it.
        /// </summary>
        public MADE_DAD_MaternalNewbornChartNumber_M00_00_A(IModule module, bool externalOccurrence) : base(module, "M00 00A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK10020 is also read by ChartNumber_01_09.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MaternalNewbornChartNumber_M00_00_A(messages, Module.Fields["FK10024"].FieldEdit(1), Module.Fields["FK10020"].FieldEdit(1));
        }
    }
}
