/*
 * Registers the rule name "IRRS_LTC_ResCode_Default" with the module; its Execute has no
 * statements and changes nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DefaultResidenceCode : cFunction
    {
        #region Entry Points

        public IRRS_LTC_DefaultResidenceCode(IModule module) : base(module, "IRRS_LTC_ResCode_Default")
        { }

        public override void Execute(int occurrenceNumber)
        {
        }
        #endregion Entry Points

    }
}
