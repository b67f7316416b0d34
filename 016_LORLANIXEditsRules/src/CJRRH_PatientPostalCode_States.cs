/*
 * Collection the factory builds for key FK40119; it includes a single
 * CJRRH_PatientPostalCodeState, created with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_PatientPostalCode_States : cStates
    {
        public CJRRH_PatientPostalCode_States(
            IModule module)
        {
            Include(
                new CJRRH_PatientPostalCodeState(
                    module,
                    false));
        }
    }
}
