/*
 * Registers a rule named IRRS_LTC_GenerateUniqueID_AA1 at order 91. Execute has an empty body and
 * produces no identifier or field change.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_GenerateUniqueID_AA1 : cFunction
    {
        #region Constructors

        public IRRS_LTC_GenerateUniqueID_AA1(IModule module) : base(module, "IRRS_LTC_GenerateUniqueID_AA1")
        {
            Order = 91;
        }

        #endregion

        #region Methods

        public override void Execute(int occurrenceNumber)
        {
        }

        #endregion
    }
}
