/*
 * Collection the factory builds for key FK40114; it includes a single CJRRH_HealthCardNumberState,
 * created with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HealthCardAuthorityCode_States : cStates
    {
        public CJRRH_HealthCardAuthorityCode_States(
            IModule module)
        {
            Include(
                new CJRRH_HealthCardNumberState(
                    module,
                    false));
        }
    }
}
