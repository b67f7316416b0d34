/*
 * Registers a rule named IRRS_LTC_Disch_Admit_CalcLOS at order 94. Its Execute body is empty, so
 * running it changes no field or setting.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_CalculateLOS : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_CalculateLOS(IModule module) : base(module, "IRRS_LTC_Disch_Admit_CalcLOS")
        {
            Order = 94;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
        }

        #endregion
    }
}
