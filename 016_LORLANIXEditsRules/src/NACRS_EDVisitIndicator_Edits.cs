/*
 * Assembles 28 edits in one constructor. Each line creates a new rule object from the same module
 * with the flag false and hands it to Include, which the class gets from cEdits, in the written
 * order. The set mixes triage, physician assessment, clinical decision unit, ambulance and ED
 * visit rules, so one set holds rules across many fields. Several of these classes are also built
 * by other sets, and each set makes its own instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_EDVisitIndicator_Edits : cEdits
    {
        /// <summary>
        /// module goes unchanged to each rule constructor that runs, and nothing here tests it for
        /// null.
        /// </summary>
        public NACRS_EDVisitIndicator_Edits(IModule module)
        {
        Include(new NACRS_TriageDate_2401(module,false));
        Include(new NACRS_TriageDate_2403(module,false));
        Include(new NACRS_TriageTime_2501(module,false));
        Include(new NACRS_TriageTime_2503(module,false));
        Include(new NACRS_TriageLevel_2601(module,false));
        Include(new NACRS_TriageLevel_2603(module,false));
        Include(new NACRS_TriageLevel_2604(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2901(module,false));
        Include(new NACRS_PhysicianInitialAssessmentDate_2903(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3001(module,false));
        Include(new NACRS_PhysicianInitialAssessmentTime_3004(module,false));
        Include(new NACRS_ClinicalDecisionUnitDateIn_12307(module,false));
        Include(new NACRS_ClinicalDecisionUnitTimeIn_12403(module,false));
        Include(new NACRS_ClinicalDecisionUnitTimeIn_12404(module,false));
        Include(new NACRS_ClinicalDecisionUnitDateOut_12503(module,false));
        Include(new NACRS_ClinicalDecisionUnitTimeOut_12603(module,false));
        Include(new NACRS_ClinicalDecisionUnitTimeOut_12604(module,false));
        // NACRS_AccessPrimaryHealthCareCode_Edits also includes this rule, as a separate object.
        Include(new NACRS_AccessPrimaryHealthCareCode_12902(module,false));
        Include(new NACRS_EDVisitIndicator_13901(module,false));
        Include(new NACRS_EDVisitIndicator_13902(module,false));
        Include(new NACRS_EDVisitIndicator_13903(module,false));
        Include(new NACRS_AmbulanceArrivalDate_W11801(module,false));
        Include(new NACRS_AmbulanceArrivalTime_W11901(module,false));
        Include(new NACRS_AmbulanceTransferCareDate_W12005(module,false));
        Include(new NACRS_AmbulanceTransferCareTime_W12101(module,false));
        // Both the ON_ and BC_ forms of the 12203 rule are included, and this constructor applies
        // no condition to either.
        Include(new NACRS_ON_ClinicalDecisionUnitFlag_12203(module,false));
        Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module,false));
        Include(new NACRS_BC_ClinicalDecisionUnitFlag_12203(module,false));
        }
    }
}
