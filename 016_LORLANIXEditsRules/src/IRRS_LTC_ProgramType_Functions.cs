using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_ProgramType_Functions : cFunctions
    {
        /// <summary>
        /// This runs when the program type changes and defaults both the program start and end
        /// dates.
        /// </summary>
        public IRRS_LTC_ProgramType_Functions(IModule module)
        {
            Include(new IRRS_LTC_DefaultProgramStartDate(module));
            Include(new IRRS_LTC_DefaultProgramEndDate(module));
        }
    }
}
