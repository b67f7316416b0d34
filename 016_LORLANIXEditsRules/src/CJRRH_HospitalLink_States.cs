/*
 * Collection the factory builds for key FK40013; it includes one CJRRH_HospitalLinkState, created
 * with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HospitalLink_States : cStates
    {
        public CJRRH_HospitalLink_States(
            IModule module)
        {
            Include(
                new CJRRH_HospitalLinkState(
                    module,
                    false));
        }
    }
}
