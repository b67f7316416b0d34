/*
 * Registers the rule name "IRRS_LTC_FormatWeight" with the module; Execute has no statements, so
 * no field is formatted.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_FormatWeight : cFunction
    {
        #region Entry Points

        public IRRS_LTC_FormatWeight(IModule module) : base(module, "IRRS_LTC_FormatWeight") { }

        public override void Execute(int occurrenceNumber)
        {
        }
        #endregion Entry Points

    }
}
