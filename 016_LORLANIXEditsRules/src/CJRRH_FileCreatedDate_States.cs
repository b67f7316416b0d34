/*
 * File-created-date state collection whose empty constructor includes no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FileCreatedDate_States : cStates
    {
        public CJRRH_FileCreatedDate_States()
        {
        }
    }
}
