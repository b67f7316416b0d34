using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_ProjectNumber_Functions : cFunctions
    {
        /// <summary>
        /// This set defaults the project data fields and then updates the project occurrence count.
        /// </summary>
        public IRRS_LTC_ProjectNumber_Functions(IModule module)
        {
            Include(new IRRS_LTC_DefaultProjectDataFields(module));
            Include(new IRRS_LTC_SetProjectOccCount(module));
        }
    }
}
