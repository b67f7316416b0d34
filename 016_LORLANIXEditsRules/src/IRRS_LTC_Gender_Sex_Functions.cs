using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_Gender_Sex_Functions : cFunctions
    {
        /// <summary>
        /// This runs when the gender or sex field FK700202 changes.
        /// </summary>
        public IRRS_LTC_Gender_Sex_Functions(IModule module)
        {
            Include(new IRRS_LTC_Gender_Sex_Set(module));
        }
    }
}
