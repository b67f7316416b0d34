/*
 * Built by the factory for FK40107; the constructor body is empty.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_SurgeonID_States : cStates
    {
        public CJRRH_SurgeonID_States(
            IModule module)
        {
        }
    }
}
