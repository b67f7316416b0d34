/*
 * Builds the state set that the states factory returns for key FK50205. It includes eight states:
 * provider number, patient first and last name, health card authority code, number and version,
 * birth date and gender. Each is created with the flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_IsFileCreate_States : cStates
    {
        public CJRRK_IsFileCreate_States(IModule module) 
        {
            Include(new CJRRK_ProviderNumberState(module, false));
            Include(new CJRRK_PatientFirstNameState(module, false));
            Include(new CJRRK_PatientLastNameState(module, false));
            Include(new CJRRK_HealthCardAuthorityCodeState(module, false));
            Include(new CJRRK_HealthCardNumberState(module, false));
            Include(new CJRRK_HealthCardVersionState(module, false));
            Include(new CJRRK_PatientBirthDateState(module, false));
            Include(new CJRRK_PatientGenderState(module, false));
        }
    }
}
