/*
 * Wraps the ProjectNumber rule; the factory returns this group for nineteen project data field
 * keys.
 */
namespace LORLANIX.EditsRules
{
    public class VALREFEN_ProjectDataField1_States:cStates
    {
        public VALREFEN_ProjectDataField1_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VALREFEN_ProjectNumber(module));
        }
    }
}
