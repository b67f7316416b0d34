/*
 * Assembles 28 edits, each a new rule object created from the same module with false and passed to
 * Include, which the class gets from cEdits, in the written order. The set mixes the 29xx date
 * rules with time, patient-left, W-prefixed disposition and ambulance transfer rules. It shares
 * its last seventeen rules, in the same order, with NACRS_PhysicianInitialAssessmentTime_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_PhysicianInitialAssessmentDate_Edits : cEdits
    {
        public NACRS_PhysicianInitialAssessmentDate_Edits(IModule module)
        {
        // 2901 is also included by NACRS_EDVisitIndicator_Edits, NACRS_ProviderService_Edits and
        // NACRS_ProviderType_Edits. 2901, 2902, 2903, 2912 and 2915 are the 29xx rules this set
        // has and the time set lacks.
        Include(new NACRS_PhysicianInitialAssessmentDate_2901(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2902(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2903(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2907(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2911(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2912(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2915(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2916(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2918(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3001(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3005(module,false));
        // From here to the end this list matches NACRS_PhysicianInitialAssessmentTime_Edits line
        // for line, so a change to one may also be needed in the other.
        Include(new NACRS_DatePatientLeftED_11611(module,false));
        Include(new NACRS_DatePatientLeftED_11612(module,false));
        // The plain W2901 class and its _A and _B forms are each included as separate rules.
        Include(new NACRS_DatePhysicianInitialAssessment_W2901(module,false));
        Include(new NACRS_DatePhysicianInitialAssessment_W2901_A(module,false));
        Include(new NACRS_DatePhysicianInitialAssessment_W2901_B(module,false));
        Include(new NACRS_DatePhysicianInitialAssessment_W2902(module,false));
        Include(new NACRS_DatePhysicianInitialAssessment_W2903(module,false));
        Include(new NACRS_DispositionDate_W11401(module,false));
        Include(new NACRS_DispositionDate_W11402(module,false));
        Include(new NACRS_DispositionDate_W11411(module,false));
        Include(new NACRS_DispositionDate_W11412(module,false));
        Include(new NACRS_AmbulanceTransferCareDate_W12001(module,false));
        Include(new NACRS_AmbulanceTransferCareDate_W12002(module,false));
        Include(new NACRS_AmbulanceTransferCareDate_W12003(module,false));
        Include(new NACRS_AmbulanceTransferCareDate_W12004(module,false));
        Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module,false));
        Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module,false));
        }
    }
}
