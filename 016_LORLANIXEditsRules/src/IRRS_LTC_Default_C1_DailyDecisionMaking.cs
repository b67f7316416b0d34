/*
 * Registers a rule named IRRS_LTC_Default_C1_DailyDecisionMaking without setting Order. Execute
 * has an empty body, so the module's fields are left unchanged.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Default_C1_DailyDecisionMaking : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_Default_C1_DailyDecisionMaking(IModule module) : base(module, "IRRS_LTC_Default_C1_DailyDecisionMaking")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
        }

        #endregion
    }
}
