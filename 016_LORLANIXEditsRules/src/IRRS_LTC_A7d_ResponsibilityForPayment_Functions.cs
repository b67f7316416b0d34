using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_A7d_ResponsibilityForPayment_Functions : cFunctions
    {
        /// <summary>
        /// This wraps the A7d payment edit so that field FK700355 maps to a single controller.
        /// </summary>
        public IRRS_LTC_A7d_ResponsibilityForPayment_Functions(IModule module)
        {
            Include(new IRRS_LTC_A7d_ResponsibilityForPayment(module));
        }
    }
}
