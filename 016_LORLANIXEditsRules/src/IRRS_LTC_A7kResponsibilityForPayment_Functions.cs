using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_A7kResponsibilityForPayment_Functions : cFunctions
    {
        /// <summary>
        /// This wraps the A7k payment edit so that field FK700362 maps to a single controller.
        /// </summary>
        public IRRS_LTC_A7kResponsibilityForPayment_Functions(IModule module)
        {
            Include(new IRRS_LTC_A7k_ResponsibilityForPayment(module));
        }
    }
}
