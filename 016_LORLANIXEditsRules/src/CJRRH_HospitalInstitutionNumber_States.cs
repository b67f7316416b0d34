/*
 * Collection the factory builds for key FK40120; it includes a single
 * CJRRH_HospitalInstitutionNumberState, created with the given module and externalOccurrence
 * false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HospitalInstitutionNumber_States : cStates
    {
        public CJRRH_HospitalInstitutionNumber_States(
            IModule module)
        {
            Include(
                new CJRRH_HospitalInstitutionNumberState(
                    module,
                    false));
        }
    }
}
