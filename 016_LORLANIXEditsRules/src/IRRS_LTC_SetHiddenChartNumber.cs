/*
 * Copies the chart number in FK700305 into FK700004 on the first occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetHiddenChartNumber : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetHiddenChartNumber(IModule module) : base(module, "IRRS_LTC_HiddenChart_Set")
        { }

        public override void Execute(int occurrenceNumber)
        {
            // Copies the system value exactly as it is, with no trimming or case change.
            Module.Fields["FK700004"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System];
        }

        #endregion Entry Points
    }
}
