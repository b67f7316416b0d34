/*
 * Assembles 27 edits, each a new rule object built from the same module with false and passed to
 * Include, which the class gets from cEdits, in the order written. It covers all six rules from
 * 3001 through 3006, four 29xx date rules, and the same seventeen trailing rules as
 * NACRS_PhysicianInitialAssessmentDate_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_PhysicianInitialAssessmentTime_Edits : cEdits
    {
        public NACRS_PhysicianInitialAssessmentTime_Edits(IModule module)
        {
        // These four are the 29xx rules this set shares with the date set, and the other five 29xx
        // rules appear only there.
        Include(new NACRS_PhysicianInitialAssessmentDate_2907(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2911(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2916(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2918(module,false));
        // Of these six, only 3001 and 3005 are also in the date set, and 3001 and 3004 are also in
        // NACRS_EDVisitIndicator_Edits.
        Include(new NACRS_PhysicianInitialAssessmentTime_3001(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3002(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3003(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3004(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3005(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3006(module,false));
        // The rest of the list is identical, in the same order, to the tail of the date set.
        Include(new NACRS_DatePatientLeftED_11611(module,false));
        Include(new NACRS_DatePatientLeftED_11612(module,false));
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
        // These two ON_ rules close both physician sets and also appear in the non-physician and
        // provider sets.
        Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module,false));
        Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module,false));
        }
    }
}
