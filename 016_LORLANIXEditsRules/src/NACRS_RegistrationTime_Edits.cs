/*
 * Assembles the edits grouped under the registration time, each built with the shared module. It
 * shares most of its list with the registration date group. Among others, it leaves out the birth
 * date, Glasgow Coma Scale, referral date, problem code, intervention code and batch date check
 * edits.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_RegistrationTime_Edits : cEdits
    {
        public NACRS_RegistrationTime_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ArrivalDate_2203(module, false));
            Include(new NACRS_ArrivalDate_2205(module, false));
            Include(new NACRS_ArrivalDate_2208(module, false));
            Include(new NACRS_TriageDate_2404(module, false));

            Include(new NACRS_RegistrationVisitDate_2705(module, false));
            // Registration time edits 2801 and 2802 are the only entries here absent from the date
            // group. 2801 is also listed in the visit MIS group.
            Include(new NACRS_RegistrationVisitTime_2801(module, false));
            Include(new NACRS_RegistrationVisitTime_2802(module, false));

            Include(new NACRS_DispositionDate_11408(module, false));
            Include(new NACRS_DispositionDate_11409(module, false));
            Include(new NACRS_DatePatientLeftED_11609(module, false));
            Include(new NACRS_DatePatientLeftED_11610(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11804(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11805(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateIn_12303(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateIn_12304(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901_A(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901_B(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2902(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2903(module, false));
            Include(new NACRS_InterventionStartDate_W10901(module, false));
            Include(new NACRS_DispositionDate_W11403(module, false));
            Include(new NACRS_DispositionDate_W11405(module, false));
            Include(new NACRS_DispositionDate_W11406(module, false));
            Include(new NACRS_DispositionDate_11410(module, false));
            Include(new NACRS_DispositionDate_11411(module, false));
            // Unlike in the date group, both project field edits here pass false, so every edit in
            // this group uses false.
            Include(new NACRS_ProjectField13_158a09(module, false));
            Include(new NACRS_ProjectField13_158a10(module, false));
        }
    }
}
