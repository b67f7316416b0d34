/*
 * Groups validation states into collections: each cStates subclass creates cState objects for the
 * given module in its constructor and registers them through base.Include. A collection named for
 * one field also carries the states for other fields whose rules are grouped with it. The same
 * state type often appears in several collections, each time as a separate instance built on the
 * same module. The second constructor argument is the externalOccurrence flag; the EDVS and
 * value-set states read it in Validate and replace the occurrence number with 0. These classes
 * only assemble the states; they do not run validation themselves.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Single-state collections like this one wrap exactly one state built with externalOccurrence
    /// false, passing the module straight through.
    /// </summary>
    public class NACRS_AbstractProfileName_States : cStates
    {
        public NACRS_AbstractProfileName_States(IModule module) : base()
        {
            base.Include(new NACRS_AbstractProfileName(module, false));
        }
    }

    public class NACRS_RegionID_States : cStates
    {
        public NACRS_RegionID_States(IModule module) : base()
        {
            base.Include(new NACRS_RegionID(module, false));
        }
    }

    public class NACRS_HospitalID_States : cStates
    {
        public NACRS_HospitalID_States(IModule module) : base()
        {
            base.Include(new NACRS_HospitalID(module, false));
        }
    }

    public class NACRS_ReportingProvince_States : cStates
    {
        public NACRS_ReportingProvince_States(IModule module) : base()
        {
            // Besides the province state, this collection registers residence, ambulance timing,
            // registration number, non-physician assessment, intervention, blood transfusion,
            // project data, CDU and anaesthetic states, so building it creates 20 state instances
            // over one module.
            base.Include(new NACRS_ReportingProvinceState(module, false));
            // This is a separate NACRS_ResidenceCodeState instance; NACRS_ResidenceCode_States
            // creates its own for the same module.
            base.Include(new NACRS_ResidenceCodeState(module, false));
            base.Include(new NACRS_AmbulanceArrivalDateState(module, false));
            base.Include(new NACRS_AmbulanceArrivalTimeState(module, false));
            base.Include(new NACRS_AmbulanceTransferDateState(module, false));
            base.Include(new NACRS_AmbulanceTransferTimeState(module, false));

            base.Include(new NACRS_AmbulatoryRegistrationNumberState(module, false));

            base.Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentTimeState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentServiceState(module, false));

            // The provider-type state and the two intervention states below are given true for
            // externalOccurrence, while the states around them get false.
            base.Include(new NACRS_ProviderTypeState(module, true));

            base.Include(new NACRS_InterventionLocationCodeState(module, true));
            base.Include(new NACRS_DurationInterventionState(module, true));

            base.Include(new NACRS_BloodTransfusionIndicatorState(module, false));
            base.Include(new NACRS_AutologousTransfusionState(module, false));

            // ProjectDataField7 and ProjectDataField8 are registered only in this collection;
            // ProjectDataField1 is also registered, again with true, in NACRS_VisitMISCode_States.
            base.Include(new NACRS_ProjectDataField1(module, true));
            base.Include(new NACRS_ProjectDataField7(module, true));
            base.Include(new NACRS_ProjectDataField8(module, true));
            base.Include(new NACRS_ClinicalDecisionUnitFlagState(module, false));

            base.Include(new NACRS_AnaestheticTechniqueState(module, false));
        }
    }

    public class NACRS_ReportingFacility_States : cStates
    {
        public NACRS_ReportingFacility_States(IModule module) : base()
        {
            // The CJRR grid header and revision reason states are registered only here, next to
            // the facility state.
            base.Include(new NACRS_ReportingFacilityState(module, false));
            base.Include(new NACRS_CJRR_GridHeader(module, false));
            base.Include(new NACRS_CJRR_RevisionReason(module, false));
        }
    }

    public class NACRS_SubmissionFiscalYear_States : cStates
    {
        public NACRS_SubmissionFiscalYear_States(IModule module) : base()
        {
            base.Include(new NACRS_SubmissionFiscalYearState(module, false));
        }
    }

    public class NACRS_SubmissionPeriod_States : cStates
    {
        public NACRS_SubmissionPeriod_States(IModule module) : base()
        {
            base.Include(new NACRS_SubmissionPeriodState(module, false));
        }
    }

    public class NACRS_AbstractIdentificationNumber_States : cStates
    {
        public NACRS_AbstractIdentificationNumber_States(IModule module) : base()
        {
            base.Include(new NACRS_AbstractIdentificationNumberState(module, false));
        }
    }

    public class NACRS_CoderNumber_States : cStates
    {
        public NACRS_CoderNumber_States(IModule module) : base()
        {
            base.Include(new NACRS_CoderNumberState(module, false));
        }
    }

    public class NACRS_ChartNumber_States : cStates
    {
        public NACRS_ChartNumber_States(IModule module) : base()
        {
            base.Include(new NACRS_ChartNumberState(module, false));
        }
    }

    public class NACRS_HealthCareNumber_States : cStates
    {
        public NACRS_HealthCareNumber_States(IModule module) : base()
        {
            base.Include(new NACRS_HealthCareNumberState(module, false));
        }
    }

    public class NACRS_HCNVersion_States : cStates
    {
        public NACRS_HCNVersion_States(IModule module) : base()
        {
            base.Include(new NACRS_HCNVersionState(module, false));
        }
    }

    public class NACRS_HCNProvince_States : cStates
    {
        public NACRS_HCNProvince_States(IModule module) : base()
        {
            base.Include(new NACRS_HCNProvinceState(module, false));
        }
    }

    public class NACRS_ResponsibilityPayment_States : cStates
    {
        public NACRS_ResponsibilityPayment_States(IModule module) : base()
        {
            base.Include(new NACRS_ResponsibilityPaymentState(module, false));
        }
    }

    public class NACRS_PostalCode_States : cStates
    {
        public NACRS_PostalCode_States(IModule module) : base()
        {
            base.Include(new NACRS_PostalCodeState(module, false));
        }
    }

    public class NACRS_ResidenceCode_States : cStates
    {
        public NACRS_ResidenceCode_States(IModule module) : base()
        {
            // Building this collection and NACRS_ReportingProvince_States gives two independent
            // residence-code states for the same module.
            base.Include(new NACRS_ResidenceCodeState(module, false));
        }
    }

    public class NACRS_Gender_States : cStates
    {
        public NACRS_Gender_States(IModule module) : base()
        {
            // Registers the gender state followed by 13 reproductive-care states; the same 13
            // types, in the same order, are registered again in NACRS_VisitMISCode_States as fresh
            // instances.
            base.Include(new NACRS_GenderState(module, false));
            base.Include(new NACRS_NumberPreviousTermDeliveriesState(module, false));
            base.Include(new NACRS_NumberPreviousPreTermDeliveriesState(module, false));
            base.Include(new NACRS_NumberPreviousSpontaneousAbortionsState(module, false));
            base.Include(new NACRS_NumberPreviousTherapeuticAbortionsState(module, false));
            base.Include(new NACRS_GestationalAgeState(module, false));
            base.Include(new NACRS_LastMensesDateState(module, false));
            base.Include(new NACRS_InitialORState(module, false));
            base.Include(new NACRS_SubsequentORState(module, false));
            base.Include(new NACRS_SterilizationState(module, false));
            base.Include(new NACRS_Complication1State(module, false));
            base.Include(new NACRS_Complication2State(module, false));
            base.Include(new NACRS_Complication3State(module, false));
            base.Include(new NACRS_ReproductiveCareCommentsState(module, false));
        }
    }

    public class NACRS_BirthDate_States : cStates
    {
        public NACRS_BirthDate_States(IModule module) : base()
        {
            base.Include(new NACRS_BirthDateState(module, false));
            base.Include(new NACRS_BirthDateEstimatedState(module, false));
            // The Glasgow Coma Scale state is built with true here and in the registration-date
            // and visit-MIS-code collections, making three separate instances.
            base.Include(new NACRS_GlasgowComaScaleState(module, true));
        }
    }

    public class NACRS_LivingArrangement_States : cStates
    {
        public NACRS_LivingArrangement_States(IModule module) : base()
        {
            base.Include(new NACRS_LivingArrangementState(module, false));
        }
    }

    public class NACRS_ResidenceType_States : cStates
    {
        public NACRS_ResidenceType_States(IModule module) : base()
        {
            base.Include(new NACRS_ResidenceTypeState(module, false));
        }
    }

    public class NACRS_AdmitAmbulance_States : cStates
    {
        public NACRS_AdmitAmbulance_States(IModule module) : base()
        {
            base.Include(new NACRS_AdmitAmbulanceState(module, false));
            // These four ambulance arrival and transfer date/time states are the same four types
            // registered in the reporting-province and visit-MIS-code collections.
            base.Include(new NACRS_AmbulanceArrivalDateState(module, false));
            base.Include(new NACRS_AmbulanceArrivalTimeState(module, false));
            base.Include(new NACRS_AmbulanceTransferDateState(module, false));
            base.Include(new NACRS_AmbulanceTransferTimeState(module, false));
        }
    }

    /// <summary>
    /// Date and time collections from here on are paired crosswise: this one holds only the
    /// arrival-time state, and NACRS_ArrivalTime_States holds only the arrival-date state.
    /// </summary>
    public class NACRS_ArrivalDate_States : cStates
    {
        public NACRS_ArrivalDate_States(IModule module) : base()
        {
            base.Include(new NACRS_ArrivalTimeState(module, false));
        }
    }

    public class NACRS_ArrivalTime_States : cStates
    {
        public NACRS_ArrivalTime_States(IModule module) : base()
        {
            base.Include(new NACRS_ArrivalDateState(module, false));
        }
    }

    /// <summary>
    /// Triage date and time use the same crossed pairing as arrival date and time.
    /// </summary>
    public class NACRS_TriageDate_States : cStates
    {
        public NACRS_TriageDate_States(IModule module) : base()
        {
            base.Include(new NACRS_TriageTimeState(module, false));
        }
    }

    public class NACRS_TriageTime_States : cStates
    {
        public NACRS_TriageTime_States(IModule module) : base()
        {
            base.Include(new NACRS_TriageDateState(module, false));
        }
    }

    public class NACRS_RegistrationDate_States : cStates
    {
        public NACRS_RegistrationDate_States(IModule module) : base()
        {
            // Apart from the registration-date and Glasgow Coma Scale states, this collection
            // holds states that ignore the occurrence number or force it to 0.
            base.Include(new NACRS_RegistrationDateState(module, false));
            base.Include(new NACRS_GlasgowComaScaleState(module, true));
            // These two states call parameterless rule methods and never read the flag, so false
            // does not change what they check.
            base.Include(new NACRS_IndigenousIdentityState(module, false));
            base.Include(new NACRS_RacializedGroupsState(module, false));
            // The EDVS intervention-type state is registered only here; the value-set and count
            // states also close NACRS_VisitMISCode_States, where they appear in the opposite
            // order.
            base.Include(new NACRS_EDVS_InterventionTypeState(module, true));
            base.Include(new NACRS_EDInterventionValueSet_State(module, true));
            base.Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState(module, true));
        }
    }

    public class NACRS_RegistrationTime_States : cStates
    {
        public NACRS_RegistrationTime_States(IModule module) : base()
        {
            // Unlike the crossed date/time pairs around it, this collection holds the state
            // matching its own name and no registration-date partner.
            base.Include(new NACRS_RegistrationTimeState(module, false));
        }
    }

    public class NACRS_AmbulanceArrivalDate_States : cStates
    {
        public NACRS_AmbulanceArrivalDate_States(IModule module) : base()
        {
            // Ambulance arrival and transfer date/time collections repeat the crossed pairing, so
            // each holds only its partner's state.
            base.Include(new NACRS_AmbulanceArrivalTimeState(module, false));
        }
    }

    public class NACRS_AmbulanceArrivalTime_States : cStates
    {
        public NACRS_AmbulanceArrivalTime_States(IModule module) : base()
        {
            base.Include(new NACRS_AmbulanceArrivalDateState(module, false));
        }
    }

    public class NACRS_AmbulanceTransferDate_States : cStates
    {
        public NACRS_AmbulanceTransferDate_States(IModule module) : base()
        {
            base.Include(new NACRS_AmbulanceTransferTimeState(module, false));
        }
    }

    public class NACRS_AmbulanceTransferTime_States : cStates
    {
        public NACRS_AmbulanceTransferTime_States(IModule module) : base()
        {
            base.Include(new NACRS_AmbulanceTransferDateState(module, false));
        }
    }

    public class NACRS_DispositionDate_States : cStates
    {
        public NACRS_DispositionDate_States(IModule module) : base()
        {
            // Disposition date/time and the patient-left-ED date/time collections below are
            // crossed the same way.
            base.Include(new NACRS_DispositionTimeState(module, false));
        }
    }

    public class NACRS_DispositionTime_States : cStates
    {
        public NACRS_DispositionTime_States(IModule module) : base()
        {
            base.Include(new NACRS_DispositionDateState(module, false));
        }
    }

    public class NACRS_DatePatientLeftED_States : cStates
    {
        public NACRS_DatePatientLeftED_States(IModule module) : base()
        {
            base.Include(new NACRS_TimePatientLeftEDState(module, false));
        }
    }

    public class NACRS_TimePatientLeftED_States : cStates
    {
        public NACRS_TimePatientLeftED_States(IModule module) : base()
        {
            base.Include(new NACRS_DatePatientLeftEDState(module, false));
        }
    }

    public class NACRS_AmbulatoryRegistrationNumber_States : cStates
    {
        public NACRS_AmbulatoryRegistrationNumber_States(IModule module) : base()
        {
            // The registration number and sequence collections also reference each other: each
            // registers only the other's state.
            base.Include(new NACRS_AmbulatoryRegistrationSequenceState(module, false));
        }
    }

    public class NACRS_AmbulatoryRegistrationSequence_States : cStates
    {
        public NACRS_AmbulatoryRegistrationSequence_States(IModule module) : base()
        {
            base.Include(new NACRS_AmbulatoryRegistrationNumberState(module, false));
        }
    }

    public class NACRS_VisitMISCode_States : cStates
    {
        public NACRS_VisitMISCode_States(IModule module) : base()
        {
            // This is the largest collection. After the visit MIS code state it adds disposition,
            // demographic, arrival, triage, referral, assessment, intervention, blood product,
            // reproductive care, CDU, complaint, diagnosis, restraint and ED intervention states,
            // each as a new instance over the same module.
            base.Include(new NACRS_VisitMISCodeState(module, false));
            base.Include(new NACRS_DispositionDateState(module, false));
            base.Include(new NACRS_LivingArrangementState(module, false));
            base.Include(new NACRS_HighestLevelEducationState(module, false));
            base.Include(new NACRS_AmbulanceCallNumberState(module, false));
            base.Include(new NACRS_ArrivalDateState(module, false));
            base.Include(new NACRS_ArrivalTimeState(module, false));
            base.Include(new NACRS_TriageDateState(module, false));
            base.Include(new NACRS_TriageTimeState(module, false));
            base.Include(new NACRS_TriageLevelState(module, false));
            base.Include(new NACRS_ReferralSourceState(module, false));
            base.Include(new NACRS_InstitutionFromState(module, false));
            base.Include(new NACRS_AmbulanceArrivalDateState(module, false));
            base.Include(new NACRS_AmbulanceArrivalTimeState(module, false));
            base.Include(new NACRS_AmbulanceTransferDateState(module, false));
            base.Include(new NACRS_AmbulanceTransferTimeState(module, false));

            base.Include(new NACRS_StatusAfterTriageState(module, false));

            base.Include(new NACRS_ReferredToState(module, false));
            base.Include(new NACRS_InstitutionToState(module, false));
            base.Include(new NACRS_ReferralDateState(module, false));

            base.Include(new NACRS_DatePatientLeftEDState(module, false));
            base.Include(new NACRS_TimePatientLeftEDState(module, false));
            base.Include(new NACRS_AmbulatoryRegistrationNumberState(module, false));
            base.Include(new NACRS_AmbulatoryVisitStatusState(module, false));

            base.Include(new NACRS_VisitContactModeState(module, false));
            base.Include(new NACRS_ProgramAreaState(module, false));
            // Glasgow Coma Scale, seatbelt and helmet are the states in this block that are given
            // true.
            base.Include(new NACRS_GlasgowComaScaleState(module, true));
            base.Include(new NACRS_SeatbeltIndicatorState(module, true));
            base.Include(new NACRS_HelmetIndicatorState(module, true));
            base.Include(new NACRS_CompleteRecordState(module, false));
            // The ED visit indicator's own state is registered here; NACRS_EDVisitIndicator_States
            // does not include it.
            base.Include(new NACRS_EDVisitIndicatorState(module, false));

            base.Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
            base.Include(new NACRS_AccessPrimaryHealthCareCodeState(module, false));

            base.Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentTimeState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentServiceState(module, false));

            // Provider service is given true; the provider-type state used in the province and
            // disposition collections is not registered here.
            base.Include(new NACRS_ProviderServiceState(module, true));

            base.Include(new NACRS_ProblemCodeState(module, true));
            base.Include(new NACRS_InterventionStartDateState(module, true));
            base.Include(new NACRS_InterventionLocationCodeState(module, true));
            base.Include(new NACRS_DurationInterventionState(module, true));

            // Blood products come as value and unit state pairs, from red blood cells through
            // other blood products, between the transfusion indicator and autologous transfusion
            // states.
            base.Include(new NACRS_BloodTransfusionIndicatorState(module, false));
            base.Include(new NACRS_RedBloodCellsState(module, false));
            base.Include(new NACRS_RedBloodCellUnitState(module, false));
            base.Include(new NACRS_PlateletsState(module, false));
            base.Include(new NACRS_PlateletsUnitState(module, false));
            base.Include(new NACRS_PlasmaState(module, false));
            base.Include(new NACRS_PlasmaUnitState(module, false));
            base.Include(new NACRS_AlbuminState(module, false));
            base.Include(new NACRS_AlbuminUnitState(module, false));
            base.Include(new NACRS_OtherBloodProductsState(module, false));
            base.Include(new NACRS_OtherBloodUnitState(module, false));
            base.Include(new NACRS_AutologousTransfusionState(module, false));

            // These are the same 13 reproductive-care state types as in NACRS_Gender_States, in
            // the same order.
            base.Include(new NACRS_NumberPreviousTermDeliveriesState(module, false));
            base.Include(new NACRS_NumberPreviousPreTermDeliveriesState(module, false));
            base.Include(new NACRS_NumberPreviousSpontaneousAbortionsState(module, false));
            base.Include(new NACRS_NumberPreviousTherapeuticAbortionsState(module, false));
            base.Include(new NACRS_GestationalAgeState(module, false));
            base.Include(new NACRS_LastMensesDateState(module, false));
            base.Include(new NACRS_InitialORState(module, false));
            base.Include(new NACRS_SubsequentORState(module, false));
            base.Include(new NACRS_SterilizationState(module, false));
            base.Include(new NACRS_Complication1State(module, false));
            base.Include(new NACRS_Complication2State(module, false));
            base.Include(new NACRS_Complication3State(module, false));
            base.Include(new NACRS_ReproductiveCareCommentsState(module, false));

            base.Include(new NACRS_ProjectDataField1(module, true));
            base.Include(new NACRS_ClinicalDecisionUnitFlagState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitDateInState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitTimeInState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitDateOutState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitTimeOutState(module, false));
            // Header states get false, while the list-entry states under them (presenting
            // complaint, discharge diagnosis and its SNOMED CT ID) get true.
            base.Include(new NACRS_PresentingComplaintsListHeaderState(module, false));
            base.Include(new NACRS_PresentingComplaintState(module, true));
            base.Include(new NACRS_EDDischargeDiagnosisDataHeaderState(module, false));
            base.Include(new NACRS_EDDischargeDiagnosisState(module, true));
            base.Include(new NACRS_SNOMED_CT_ID_DischargeState(module, true));
            base.Include(new NACRS_MHLegalStatusUponArrivalToEDState(module, false));
            // Restraint type and restraint frequency are each four separately numbered state
            // types, all built with false.
            base.Include(new NACRS_TypeOfRestraint01State(module, false));
            base.Include(new NACRS_TypeOfRestraint02State(module, false));
            base.Include(new NACRS_TypeOfRestraint03State(module, false));
            base.Include(new NACRS_TypeOfRestraint04State(module, false));
            base.Include(new NACRS_FrequencyOfRestraintUse01State(module, false));
            base.Include(new NACRS_FrequencyOfRestraintUse02State(module, false));
            base.Include(new NACRS_FrequencyOfRestraintUse03State(module, false));
            base.Include(new NACRS_FrequencyOfRestraintUse04State(module, false));
            // The ED intervention picklist and its header are both given true, unlike the other
            // header states in this collection.
            base.Include(new NACRS_EDInterventionPicklistState(module, true));
            base.Include(new NACRS_EDInterventionPickListHeaderState(module, true));
            base.Include(new NACRS_EDInvestigativeTechnologyHeaderState(module, false));
            // The EDVS header gets false, which its Validate never reads; the count and value-set
            // states after it get true and validate at occurrence 0.
            base.Include(new NACRS_EDVS_HeaderState(module, false));
            base.Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformedState(module, true));
            base.Include(new NACRS_EDInterventionValueSet_State(module, true));
        }
    }

    public class NACRS_VisitDisposition_States : cStates
    {
        public NACRS_VisitDisposition_States(IModule module) : base()
        {
            // Collects disposition rules: triage, institution-to and assessment states, then
            // provider and five consult states with true, then eight death-related states with
            // false.
            base.Include(new NACRS_VisitDispositionState(module, false));
            base.Include(new NACRS_TriageDateState(module, false));
            base.Include(new NACRS_TriageTimeState(module, false));
            base.Include(new NACRS_TriageLevelState(module, false));
            base.Include(new NACRS_InstitutionToState(module, false));
            // Only the date halves of patient-left-ED and non-physician assessment are registered
            // here, not their time states.
            base.Include(new NACRS_DatePatientLeftEDState(module, false));
            base.Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_ProviderTypeState(module, true));
            base.Include(new NACRS_ProviderServiceState(module, true));
            base.Include(new NACRS_ConsultRequestDateState(module, true));
            base.Include(new NACRS_ConsultRequestTimeState(module, true));
            base.Include(new NACRS_ConsultRequestServiceState(module, true));
            base.Include(new NACRS_ConsultArrivalDateState(module, true));
            base.Include(new NACRS_ConsultArrivalTimeState(module, true));
            base.Include(new NACRS_AutopsyPerformed(module, false));
            base.Include(new NACRS_CoronerCase(module, false));
            base.Include(new NACRS_DiedDuringIntervention(module, false));
            base.Include(new NACRS_DeathOnArrival(module, false));
            base.Include(new NACRS_DeathInER(module, false));
            base.Include(new NACRS_DeathTrauma(module, false));
            base.Include(new NACRS_PregnancyDeath(module, false));
            base.Include(new NACRS_OtherMedicalDeath(module, false));
        }
    }

    public class NACRS_EDVisitIndicator_States : cStates
    {
        public NACRS_EDVisitIndicator_States(IModule module) : base()
        {
            // Triage, physician assessment, primary-care access, non-physician date and CDU
            // states, all with false; the ED visit indicator state itself is not in this list.
            base.Include(new NACRS_TriageDateState(module, false));
            base.Include(new NACRS_TriageTimeState(module, false));
            base.Include(new NACRS_TriageLevelState(module, false));
            base.Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
            base.Include(new NACRS_AccessPrimaryHealthCareCodeState(module, false));
            base.Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitFlagState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitDateInState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitTimeInState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitDateOutState(module, false));
            base.Include(new NACRS_ClinicalDecisionUnitTimeOutState(module, false));
        }
    }

    public class NACRS_PhysicianInitialAssessmentDate_States : cStates
    {
        public NACRS_PhysicianInitialAssessmentDate_States(IModule module) : base()
        {
            // Physician and non-physician initial assessment date/time collections use the same
            // crossed pairing as the other date/time classes.
            base.Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
        }
    }

    public class NACRS_PhysicianInitialAssessmentTime_States : cStates
    {
        public NACRS_PhysicianInitialAssessmentTime_States(IModule module) : base()
        {
            base.Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
        }
    }


    /// <summary>
    /// Class for code system level field
    /// </summary>
    public class NACRS_SubmissionLevelCode_States : cStates
    {
        public NACRS_SubmissionLevelCode_States(IModule module) : base()
        {
            // Holds only the submission level code state, built with false.
            base.Include(new NACRS_SubmissionLevelCodeState(module, false));
        }
    }

    public class NACRS_NonPhysicianInitialAssessmentDate_States : cStates
    {
        public NACRS_NonPhysicianInitialAssessmentDate_States(IModule module) : base()
        {
            base.Include(new NACRS_NonPhysicianInitialAssessmentTimeState(module, false));
        }
    }

    public class NACRS_NonPhysicianInitialAssessmentTime_States : cStates
    {
        public NACRS_NonPhysicianInitialAssessmentTime_States(IModule module) : base()
        {
            base.Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
        }
    }
}
