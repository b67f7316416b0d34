/*
 * Collection the factory builds for key FK40205. It includes eight states covering provider
 * number, patient names, health card authority, number and version, birth date and gender, all
 * sharing the given module and created with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_IsFileCreate_States : cStates
    {
        public CJRRH_IsFileCreate_States(
            IModule module)
        {
            // The eight Include calls run in source order, so this sequence is the order in which
            // the states reach the base collection; adding or moving an entry changes that order.
            Include(
                new CJRRH_ProviderNumberState(
                    module,
                    false));

            Include(
                new CJRRH_PatientFirstNameState(
                    module,
                    false));

            Include(
                new CJRRH_PatientLastNameState(
                    module,
                    false));

            Include(
                new CJRRH_HealthCardAuthorityCodeState(
                    module,
                    false));

            Include(
                new CJRRH_HealthCardNumberState(
                    module,
                    false));

            Include(
                new CJRRH_HealthCardVersionState(
                    module,
                    false));

            Include(
                new CJRRH_PatientBirthDateState(
                    module,
                    false));

            Include(
                new CJRRH_PatientGenderState(
                    module,
                    false));
        }
    }
}
