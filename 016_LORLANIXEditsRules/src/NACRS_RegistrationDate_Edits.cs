/*
 * Assembles the edits grouped under the registration date. Most are named for other date fields:
 * birth, arrival, triage, physician assessment, disposition, patient-left-ED, ambulance arrival
 * and clinical decision unit. A change to one of those classes therefore also changes this group.
 * Every edit is built with the shared module. The second argument is true for the project field,
 * problem code and intervention code edits and false for the rest.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class NACRS_RegistrationDate_Edits : cEdits
    {
        public NACRS_RegistrationDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            // Birth date edits 0805 and 0806 are absent from the registration time group.
            Include(new NACRS_BirthDate_0805(module, false));
            Include(new NACRS_BirthDate_0806(module, false));
            Include(new NACRS_ArrivalDate_2203(module, false));
            Include(new NACRS_ArrivalDate_2205(module, false));
            Include(new NACRS_ArrivalDate_2208(module, false));
            Include(new NACRS_TriageDate_2404(module, false));

            Include(new NACRS_TriageDate_2415(module, false));
            Include(new NACRS_RegistrationVisitDate_2701(module, false));
            Include(new NACRS_RegistrationVisitDate_2702(module, false));
            Include(new NACRS_RegistrationVisitDate_2705(module, false));
            Include(new NACRS_PhysicianInitialAssessmentDate_2918(module, false));
            Include(new NACRS_DateLastMenses_7403(module, false));
            // The three project field edits 148a08, 148a12 and 162a10 pass true and have no
            // counterpart in the registration time group.
            Include(new NACRS_ProjectField3_148a08(module, true));
            Include(new NACRS_ProjectField3_148a12(module, true));
            Include(new NACRS_ProjectField17_162a10(module, true));
            Include(new NACRS_GlasgowComaScale_10001(module, false));
            Include(new NACRS_ReferralDate_10404(module, false));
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
            Include(new NACRS_ProblemCode_45a06(module, true));
            // 158a09 and 158a10 pass true here, while the registration time group builds the same
            // classes with false.
            Include(new NACRS_ProjectField13_158a09(module, true));
            Include(new NACRS_ProjectField13_158a10(module, true));
            Include(new NACRS_InterventionCode_47a06(module, true));
            // The batch date check is listed last, after all the field edits, and the registration
            // time group does not include it.
            Include(new NACRS_CheckDateBatch(module, false));
        }
    }
}
