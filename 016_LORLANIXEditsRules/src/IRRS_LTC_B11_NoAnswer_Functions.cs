using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_B11_NoAnswer_Functions : cFunctions
    {
        /// <summary>
        /// This runs for the B11 no-answer fields FK700871 to FK700873.
        /// </summary>
        public IRRS_LTC_B11_NoAnswer_Functions(IModule module)
        {
            Include(new IRRS_LTC_Racialized_Group_NoAnswer(module));
        }
    }
}
