/*
 * Assembles the largest group here, the edits grouped under the visit MIS account. It draws on
 * many areas: triage, registration time, assessments, interventions, blood transfusion, ED visit
 * indicator, ON-prefixed project fields, ED intervention and investigative technology edits, and
 * the ambulance arrival and transfer-of-care edits. Every edit is built with the shared module.
 * The second argument is true for 75a05, 10905, most ON-prefixed edits and all ED picklist,
 * investigative technology, count and value set edits, and false elsewhere.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitMIS_Edits : cEdits
    {
        public NACRS_VisitMIS_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            // Functional centre account edits 1301 and 1305 open the group. Warning W1302 is
            // listed much later, after blood transfusion edit 5708.
            Include(new NACRS_VisitMISFunctionalCentreAccountCode_1301(module, false));
            Include(new NACRS_VisitMISFunctionalCentreAccountCode_1305(module, false));

            Include(new NACRS_TriageDate_2413(module, false));

            Include(new NACRS_TriageTime_2507(module, false));

            Include(new NACRS_TriageLevel_2601(module, false));

            Include(new NACRS_TriageLevel_2605(module, false));

            Include(new NACRS_RegistrationVisitTime_2801(module, false));

            Include(new NACRS_PhysicianInitialAssessmentDate_2915(module, false));
            Include(new NACRS_PhysicianInitialAssessmentTime_3006(module, false));
            Include(new NACRS_ReferralSourcePriortoAmbulatoryCareVisit_3104(module, false));
            Include(new NACRS_VisitDisposition_3503(module, false));

            Include(new NACRS_MainInterventionLocationCode_5201(module, false));
            Include(new NACRS_BloodTransfusionIndicator_5701(module, false));
            Include(new NACRS_BloodTransfusionIndicator_W5701(module, false));

            // MIS account edit 75a05 passes true, while the ClinicLite edit below passes false.
            Include(new NACRS_MISAccountCode_75a05(module, true));

            Include(new NACRS_MISAccountCode_ClinicLite(module, false));

            Include(new NACRS_GlasgowComaScale_10001(module, false));

            Include(new NACRS_SeatbeltIndicator_10101(module, false));
            Include(new NACRS_HelmetIndicator_10201(module, false));
            // Main intervention start date 10905 passes true, unlike location code edit 5201 and
            // the other field edits around it.
            Include(new NACRS_MainInterventionStartDate_10905(module, true));

            Include(new NACRS_DispositionDate_11401(module, false));
            Include(new NACRS_DatePatientLeftED_11601(module, false));
            Include(new NACRS_DatePatientLeftED_11603(module, false));
            Include(new NACRS_TimePatientLeftED_11703(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateIn_12307(module, false));
            Include(new NACRS_ClinicalDecisionUnitTimeIn_12404(module, false));
            Include(new NACRS_ClinicalDecisionUnitDateOut_12503(module, false));
            Include(new NACRS_ClinicalDecisionUnitTimeOut_12604(module, false));
            Include(new NACRS_AccessPrimaryHealthCareCode_12902(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDate_13305(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentTime_13404(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentProviderService_13504(module, false));
            Include(new NACRS_EDVisitIndicator_13902(module, false));
            Include(new NACRS_EDVisitIndicator_13903(module, false));
            Include(new NACRS_BloodTransfusionIndicator_5708(module, false));
            Include(new NACRS_VisitMISFunctionalCentreAccountCode_W1302(module, false));

            // Of the ON-prefixed edits, the three non-physician assessment date edits pass false.
            // The problem, duration and project edits pass true, except 153a06 below.
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13304(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13306(module, false));
            Include(new NACRS_ON_NonPhysicianInitialAssessmentDate_13307(module, false));
            Include(new NACRS_ON_ProblemPrefix_4308(module, true));
            Include(new NACRS_ON_DurationIntervention_5106(module, true));
            Include(new NACRS_ON_DurationIntervention_5107(module, true));
            Include(new NACRS_ON_ProjectNumber_145a08(module, true));
            Include(new NACRS_ON_ProjectDataField1_146a08(module, true));
            Include(new NACRS_ON_ProjectDataField1_146a09(module, true));
            Include(new NACRS_ON_ProjectDataField7_152a06(module, true));
            // ON project data field 8, 153a06, passes false, while its neighbours pass true.
            Include(new NACRS_ON_ProjectDataField8_153a06(module, false));
            Include(new NACRS_ON_ProjectDataField9_154a06(module, true));
            // The ED picklist set mixes a and b suffixes, as in 173b02 and 174b03. These, the
            // investigative technology edits and count edits 175a01 to 175a03 all pass true.
            Include(new NACRS_EDInterventionPicklist_173a01(module, true));
            Include(new NACRS_EDInterventionPicklist_173b02(module, true));
            Include(new NACRS_EDInterventionPicklist_173a03(module, true));
            Include(new NACRS_EDInterventionPicklist_173a04(module, true));
            Include(new NACRS_EDInvestigativeTechnology_174a01(module, true));
            Include(new NACRS_EDInvestigativeTechnology_174a02(module, true));
            Include(new NACRS_EDInvestigativeTechnology_174b03(module, true));
            Include(new NACRS_EDInvestigativeTechnology_174a04(module, true));
            Include(new NACRS_EDInvestigativeTechnology_174a05(module, true));
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a01(module, true));
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(module, true));
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(module, true));

            // MIS_00001 is built with false and is listed between the ED count edits and the
            // ambulance block.
            Include(new NACRS_MIS_00001(module, false));

            // The ambulance block repeats every edit of both ambulance arrival groups, plus
            // transfer-of-care edits 12001, 12002, 12101 and 12102. It includes none of the
            // transfer-of-care warning edits W12001 to W12005 or W12101. All of these pass false.
            Include(new NACRS_AmbulanceArrivalDate_11801(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11802(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11803(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11804(module, false));
            Include(new NACRS_AmbulanceArrivalDate_11805(module, false));
            Include(new NACRS_AmbulanceArrivalTime_11901(module, false));
            Include(new NACRS_AmbulanceArrivalTime_11902(module, false));
            Include(new NACRS_AmbulanceArrivalDate_W11801(module, false));
            Include(new NACRS_AmbulanceArrivalTime_W11901(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_12001(module, false));
            Include(new NACRS_AmbulanceTransferCareDate_12002(module, false));
            Include(new NACRS_AmbulanceTransferCareTime_12101(module, false));
            Include(new NACRS_AmbulanceTransferCareTime_12102(module, false));

            // The value set edits repeat picklist numbers 173a01, 173b02, 173a03 and 173a04 and
            // add 173a05 and 173a06, all with true.
            Include(new NACRS_EDInterventionValueSet_173a01(module, true));
            Include(new NACRS_EDInterventionValueSet_173b02(module, true));
            Include(new NACRS_EDInterventionValueSet_173a03(module, true));
            Include(new NACRS_EDInterventionValueSet_173a04(module, true));
            Include(new NACRS_EDInterventionValueSet_173a05(module, true));
            Include(new NACRS_EDInterventionValueSet_173a06(module, true));
            // The EDVS count edits cover 175a02 and 175a03. In this group, 175a01 appears only in
            // the earlier count set.
            Include(new NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(module, true));
            Include(new NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(module, true));
        }
    }
}
