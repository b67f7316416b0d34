/*
 * Assembles the edits grouped under the visit disposition, drawn from many fields. They cover
 * functional centre account, triage, physician assessment, institution-to, provider, problem,
 * consult, project field and clinical decision unit edits, plus disposition edits 3501 to 3506.
 * Every edit receives the shared module, but the second argument varies per edit. Keep each true
 * or false with its edit when a line is moved or copied.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_VisitDisposition_Edits : cEdits
    {
        public NACRS_VisitDisposition_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_VisitMISFunctionalCentreAccountCode_1305(module, false));
            Include(new NACRS_TriageDate_2401(module, false));
            Include(new NACRS_TriageDate_2411(module, false));

            Include(new NACRS_TriageTime_2501(module, false));

            Include(new NACRS_TriageTime_2506(module, false));

            Include(new NACRS_TriageLevel_2601(module, false));
            Include(new NACRS_TriageLevel_2604(module, false));
            Include(new NACRS_PhysicianInitialAssessmentDate_2901(module, false));
            Include(new NACRS_PhysicianInitialAssessmentDate_2912(module, false));
            Include(new NACRS_PhysicianInitialAssessmentTime_3003(module, false));
            Include(new NACRS_VisitDisposition_3501(module, false));
            Include(new NACRS_VisitDisposition_3502(module, false));
            Include(new NACRS_VisitDisposition_3503(module, false));
            Include(new NACRS_VisitDisposition_3504(module, false));
            Include(new NACRS_InstitutionTo_3903(module, false));
            Include(new NACRS_InstitutionTo_3906(module, false));

            // From 40a07 to 4511, the edits pass true except the two 41a04 edits and 41a05, which
            // pass false.
            Include(new NACRS_ProviderType_40a07(module, true));
            // Two classes carry edit number 41a04, one with a 2018 prefix. Both are included, the
            // unprefixed one first.
            Include(new NACRS_ProviderService_41a04(module, false));
            Include(new NACRS_2018_ProviderService_41a04(module, false));
            Include(new NACRS_ProviderService_41a05(module, false));
            Include(new NACRS_ProviderService_41a06(module, true));
            Include(new NACRS_ProblemPrefix_43a05(module, true));
            Include(new NACRS_ProblemCode_45a14(module, true));
            Include(new NACRS_ProblemCode_4511(module, true));
            Include(new NACRS_DatePatientLeftED_11601(module, false));

            // The consult request edits pass true, while the consult arrival edits that follow
            // pass false.
            Include(new NACRS_ConsultRequestDate_130a03(module, true));
            Include(new NACRS_ConsultRequestTime_131a03(module, true));
            Include(new NACRS_ConsultRequestService_132a02(module, true));
            Include(new NACRS_ConsultArrivalDate_143a03(module, false));
            Include(new NACRS_ConsultArrivalTime_144a02(module, false));

            Include(new NACRS_TriageLevel_W2601(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901_A(module, false));
            Include(new NACRS_DatePhysicianInitialAssessment_W2901_B(module, false));
            Include(new NACRS_InstitutionTo_W3901(module, false));

            Include(new NACRS_ClinicalDecisionUnitDateOut_12504(module, false));
            Include(new NACRS_ProjectField12_157a07(module, true));

            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module, false));
            // The AB provider type edits 40a08 and 40a09 pass false, unlike 40a07 above.
            Include(new NACRS_AB_ProviderType_40a08(module, false));
            Include(new NACRS_AB_ProviderType_40a09(module, false));
            Include(new NACRS_InstitutionTo_3911(module, false));
            Include(new NACRS_InstitutionTo_3912(module, false));

            // Edit 3505 and problem code 4453 pass true and sit after the other visit disposition
            // edits. 3506 is listed last, apart from 3501 to 3504.
            Include(new NACRS_VisitDisposition_3505(module, true));
            Include(new NACRS_ProblemCode_4453(module, true));
            Include(new NACRS_VisitDisposition_3506(module, false));
        }
    }
}
