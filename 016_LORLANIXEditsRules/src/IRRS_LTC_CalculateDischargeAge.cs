/*
 * Registers the rule name "IRRS_LTC_Birth_Disch_CalcAge" with the module; Execute has no
 * statements, so it changes no field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_CalculateDischargeAge : cFunction
    {
        #region Entry Points

        public IRRS_LTC_CalculateDischargeAge(IModule module) : base(module, "IRRS_LTC_Birth_Disch_CalcAge")
        { }

        public override void Execute(int occurrenceNumber)
        {
        }
        #endregion Entry Points

    }
}
