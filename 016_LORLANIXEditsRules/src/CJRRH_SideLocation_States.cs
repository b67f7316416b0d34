/*
 * Collection the factory builds for key FK40123; it includes one CJRRH_SideLocationState, created
 * with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_SideLocation_States : cStates
    {
        public CJRRH_SideLocation_States(
            IModule module)
        {
            Include(
                new CJRRH_SideLocationState(
                    module,
                    false));
        }
    }
}
