/*
 * Defines a set of cStates subclasses named after DAD_ items, each consisting only of a
 * constructor. Each constructor builds a fixed list of DAD_ objects from the module it receives
 * and passes them to the inherited Include in the order written. Every object is built with the
 * same module and with false as its second argument. Because every construction uses new, an item
 * named in several lists becomes a separate instance in each class and in each construction. Many
 * lists overlap or repeat each other, so a change to one list is not reflected in the others.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    //**************************************************************************************************************
    // Main Page
    //**************************************************************************************************************
    public class DAD_BatchYear_States : cStates
    {
        /// <summary>
        /// Like the other one-object classes in this section, the constructor does nothing beyond a
        /// single Include call. The module is passed on without any check, so a null module reaches
        /// the DAD_BatchYear constructor as it is.
        /// </summary>
        public DAD_BatchYear_States(IModule module)
        {
            Include(new DAD_BatchYear(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_BatchPeriod_States : cStates
    {
        /// <summary>
        /// Same one-object shape as the batch-year class. Each construction creates a new
        /// DAD_BatchPeriod, so two instances of this class never share it.
        /// </summary>
        public DAD_BatchPeriod_States(IModule module)
        {
            Include(new DAD_BatchPeriod(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_BatchNumber_States : cStates
    {
        /// <summary>
        /// One Include call with a newly built DAD_BatchNumber. Bundling more items with it means
        /// adding Include calls here; no other class's list changes.
        /// </summary>
        public DAD_BatchNumber_States(IModule module)
        {
            Include(new DAD_BatchNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AbstractNumber_States : cStates
    {
        /// <summary>
        /// Includes only its namesake object, DAD_AbstractNumber, built from the module and false
        /// like every other object here.
        /// </summary>
        public DAD_AbstractNumber_States(IModule module)
        {
            Include(new DAD_AbstractNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_CoderNumber_States : cStates
    {
        /// <summary>
        /// Includes only DAD_CoderNumber. Unlike the admission and discharge classes further down,
        /// nothing else is bundled with it.
        /// </summary>
        public DAD_CoderNumber_States(IModule module)
        {
            Include(new DAD_CoderNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ChartNumber_States : cStates
    {
        /// <summary>
        /// Includes only DAD_ChartNumber. DAD_MaternalNewbornChart, which is included by several
        /// classes below, is a separate type and is not built here.
        /// </summary>
        public DAD_ChartNumber_States(IModule module)
        {
            Include(new DAD_ChartNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_SecondChartRegisterNumber_States : cStates
    {
        public DAD_SecondChartRegisterNumber_States(IModule module)
        {
            Include(new DAD_SecondChartRegisterNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_HealthCareNumber_States : cStates
    {
        public DAD_HealthCareNumber_States(IModule module)
        {
            Include(new DAD_HealthCareNumber(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_HCNVersion_States : cStates
    {
        /// <summary>
        /// DAD_HealthCareNumber_States and DAD_HCNVersion_States each include only their own
        /// object, and neither includes the other.
        /// </summary>
        public DAD_HCNVersion_States(IModule module)
        {
            Include(new DAD_HCNVersion(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_PostalCode_States : cStates
    {
        public DAD_PostalCode_States(IModule module)
        {
            Include(new DAD_PostalCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_Gender_States : cStates
    {
        public DAD_Gender_States(IModule module)
        {
            Include(new DAD_Gender(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_HCNProvince_States : cStates
    {
        public DAD_HCNProvince_States(IModule module)
        {
            Include(new DAD_HCNProvince(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_BirthDate_States : cStates
    {
        /// <summary>
        /// Five objects: its own DAD_BirthDate and DAD_BirthDateEstimated, plus DAD_Weight,
        /// DAD_GlasgowComaScale and DAD_WeightKg. DAD_AdmissionDate_States also includes all three
        /// of those. DAD_EntryCode_States includes DAD_Weight and DAD_WeightKg only.
        /// </summary>
        public DAD_BirthDate_States(IModule module)
        {
            // Include receives the objects in this call order. Here the two birth-date objects
            // come before the three shared measurement objects, whereas DAD_AdmissionDate_States
            // puts DAD_Weight first.
            Include(new DAD_BirthDate(module, false));
            Include(new DAD_BirthDateEstimated(module, false));
            Include(new DAD_Weight(module, false));
            Include(new DAD_GlasgowComaScale(module, false));
            Include(new DAD_WeightKg(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_LastName_States : cStates
    {
        public DAD_LastName_States(IModule module)
        {
            Include(new DAD_LastName(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_FirstName_States : cStates
    {
        public DAD_FirstName_States(IModule module)
        {
            Include(new DAD_FirstName(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AdmissionDate_States : cStates
    {
        /// <summary>
        /// Seven objects. DAD_IndigenousIdentity and DAD_RacializedGroups are also included by
        /// DAD_DischargeDate_States. DAD_Height appears in no other list here.
        /// </summary>
        public DAD_AdmissionDate_States(IModule module)
        {
            Include(new DAD_Weight(module, false));
            Include(new DAD_AdmissionDate(module, false));
            Include(new DAD_GlasgowComaScale(module, false));
            Include(new DAD_WeightKg(module, false));
            Include(new DAD_Height(module, false));
            Include(new DAD_IndigenousIdentity(module, false));
            Include(new DAD_RacializedGroups(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AdmissionTime_States : cStates
    {
        public DAD_AdmissionTime_States(IModule module)
        {
            Include(new DAD_AdmissionTime(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AdmitCategory_States : cStates
    {
        /// <summary>
        /// Fifteen objects. Six of them also appear in DAD_EntryCode_States: DAD_RegisterNumber,
        /// DAD_ResidenceCode, DAD_MaternalNewbornChart, DAD_NewbornDischargeDate,
        /// DAD_AutopsyPerformed and DAD_CoronerCase. A change to that shared set has to be made in
        /// both constructors. DAD_ResponsibleForPayment is included only here.
        /// </summary>
        public DAD_AdmitCategory_States(IModule module)
        {
            Include(new DAD_RegisterNumber(module, false));
            Include(new DAD_ResponsibleForPayment(module, false));
            Include(new DAD_ResidenceCode(module, false));
            Include(new DAD_AdmitCategory(module, false));
            Include(new DAD_MaternalNewbornChart(module, false));
            Include(new DAD_NewbornDischargeDate(module, false));
            Include(new DAD_UniqueLifetimeID(module, false));
            // DAD_TransfusionIndicator is followed by the five objects DAD_RedBloodCell to
            // DAD_OtherBlood. Those are the same five, in the same order, that open
            // DAD_BloodTransfusionIndicator_States, and that class does not include
            // DAD_TransfusionIndicator.
            Include(new DAD_TransfusionIndicator(module, false));
            Include(new DAD_RedBloodCell(module, false));
            Include(new DAD_Platelets(module, false));
            Include(new DAD_Plasma(module, false));
            Include(new DAD_Albumin(module, false));
            Include(new DAD_OtherBlood(module, false));
            // DAD_AutopsyPerformed and DAD_CoronerCase are always included as an adjacent pair:
            // here, in DAD_EntryCode_States and in DAD_DischargeDisposition_States.
            Include(new DAD_AutopsyPerformed(module, false));
            Include(new DAD_CoronerCase(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_EntryCode_States : cStates
    {
        /// <summary>
        /// Fourteen objects. DAD_InstitutionFrom and DAD_MHLegalStatusUponArrivalToED are also
        /// included by DAD_PatientService_States, each as its own instance.
        /// </summary>
        public DAD_EntryCode_States(IModule module)
        {
            Include(new DAD_RegisterNumber(module, false));
            Include(new DAD_ResidenceCode(module, false));
            Include(new DAD_Weight(module, false));
            Include(new DAD_InstitutionFrom(module, false));
            Include(new DAD_EntryCode(module, false));
            Include(new DAD_ReAdmitCode(module, false));
            // DAD_DatePatientLeftED and DAD_TimePatientLeftED are included together only in this
            // list. The two classes named after them each include just the other member of the
            // pair.
            Include(new DAD_DatePatientLeftED(module, false));
            Include(new DAD_TimePatientLeftED(module, false));
            Include(new DAD_MaternalNewbornChart(module, false));
            Include(new DAD_NewbornDischargeDate(module, false));
            Include(new DAD_AutopsyPerformed(module, false));
            Include(new DAD_CoronerCase(module, false));
            Include(new DAD_WeightKg(module, false));
            Include(new DAD_MHLegalStatusUponArrivalToED(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AdmitAmbulance_States : cStates
    {
        /// <summary>
        /// Includes only DAD_AdmitAmbulance, which appears in no other list here.
        /// </summary>
        public DAD_AdmitAmbulance_States(IModule module)
        {
            Include(new DAD_AdmitAmbulance(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_DatePatientLeftED_States : cStates
    {
        /// <summary>
        /// Includes DAD_TimePatientLeftED but not DAD_DatePatientLeftED. The class below does the
        /// reverse, so each of the pair's classes includes the other item.
        /// </summary>
        public DAD_DatePatientLeftED_States(IModule module)
        {
            Include(new DAD_TimePatientLeftED(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_TimePatientLeftED_States : cStates
    {
        /// <summary>
        /// Mirror of the class above: it builds only DAD_DatePatientLeftED.
        /// </summary>
        public DAD_TimePatientLeftED_States(IModule module)
        {
            Include(new DAD_DatePatientLeftED(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_WaitTimeED_States : cStates
    {
        public DAD_WaitTimeED_States(IModule module)
        {
            Include(new DAD_WaitTimeED(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_WaitTimeEDHours_States : cStates
    {
        /// <summary>
        /// DAD_WaitTimeED and DAD_WaitTimeEDHours each have their own one-object class and appear
        /// in no other list here.
        /// </summary>
        public DAD_WaitTimeEDHours_States(IModule module)
        {
            Include(new DAD_WaitTimeEDHours(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_DischargeDate_States : cStates
    {
        /// <summary>
        /// Three objects: its namesake plus DAD_IndigenousIdentity and DAD_RacializedGroups, the
        /// same pair that closes DAD_AdmissionDate_States, built anew here.
        /// </summary>
        public DAD_DischargeDate_States(IModule module)
        {
            Include(new DAD_DischargeDate(module, false));
            Include(new DAD_IndigenousIdentity(module, false));
            Include(new DAD_RacializedGroups(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_DischargeTime_States : cStates
    {
        public DAD_DischargeTime_States(IModule module)
        {
            Include(new DAD_DischargeTime(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_DischargeDisposition_States : cStates
    {
        /// <summary>
        /// Sixteen objects, the longest list in the main-page section. DAD_AWOL, DAD_Suicide and
        /// DAD_ReferredTo are also included by DAD_PatientService_States. There,
        /// DAD_PreviousPsychiatricAdmit sits between DAD_Suicide and DAD_ReferredTo.
        /// </summary>
        public DAD_DischargeDisposition_States(IModule module)
        {
            Include(new DAD_InstitutionTo(module, false));
            Include(new DAD_DischargeDisposition(module, false));
            Include(new DAD_AWOL(module, false));
            Include(new DAD_Suicide(module, false));
            Include(new DAD_ReferredTo(module, false));
            Include(new DAD_AutopsyPerformed(module, false));
            Include(new DAD_CoronerCase(module, false));
            // This run of nine objects ends with DAD_OtherDeath. Seven of them appear in no other
            // list. The exceptions are DAD_DeathInSCU, also built by DAD_SCUUnitNumber_States, and
            // DAD_DeathInOR, also built by DAD_InterventionCode_States.
            Include(new DAD_DeathInSCU(module, false));
            Include(new DAD_DeathInOR(module, false));
            Include(new DAD_DeathLessTwoPO(module, false));
            Include(new DAD_DeathTwoTenPO(module, false));
            Include(new DAD_DeathGreaterTenPO(module, false));
            Include(new DAD_DeathAfterAdmit(module, false));
            Include(new DAD_TraumaDeath(module, false));
            Include(new DAD_PregnancyDeath(module, false));
            Include(new DAD_OtherDeath(module, false));
        }
    }
    //**************************************************************************************************************
    //**************************************************************************************************************
    // Page 2
    //**************************************************************************************************************
    public class DAD_PatientService_States : cStates
    {
        /// <summary>
        /// Twenty-five objects, the longest list after DAD_InterventionCode_States. It includes
        /// DAD_DeliveryDate, which the diagnosis and intervention-code lists also include.
        /// </summary>
        public DAD_PatientService_States(IModule module)
        {
            Include(new DAD_InstitutionFrom(module, false));
            Include(new DAD_TransferDays(module, false));
            Include(new DAD_ReferralSource(module, false));
            Include(new DAD_AdmitMethod(module, false));
            Include(new DAD_LegalStatusChange(module, false));
            Include(new DAD_AWOL(module, false));
            Include(new DAD_Suicide(module, false));
            Include(new DAD_PreviousPsychiatricAdmit(module, false));
            Include(new DAD_ReferredTo(module, false));
            // DAD_ECTTreatment and DAD_NumberECT are included together here, while
            // DAD_ECTTreatment_States includes only DAD_NumberECT.
            Include(new DAD_ECTTreatment(module, false));
            Include(new DAD_NumberECT(module, false));
            Include(new DAD_Education(module, false));
            Include(new DAD_EmploymentStatus(module, false));
            Include(new DAD_FinancialSupport(module, false));
            Include(new DAD_DeliveryDate(module, false));
            Include(new DAD_MHLegalStatusAtAdmission(module, false));
            Include(new DAD_MHLegalStatusUponArrivalToED(module, false));
            // The restraint type and frequency objects numbered 01 to 04 are included only in this
            // list. Each number is a separate class, so a fifth pair needs two more Include calls
            // here.
            Include(new DAD_MHTypeOfRestraint01(module, false));
            Include(new DAD_MHTypeOfRestraint02(module, false));
            Include(new DAD_MHTypeOfRestraint03(module, false));
            Include(new DAD_MHTypeOfRestraint04(module, false));
            Include(new DAD_MHFrequencyOfRestraint01(module, false));
            Include(new DAD_MHFrequencyOfRestraint02(module, false));
            Include(new DAD_MHFrequencyOfRestraint03(module, false));
            Include(new DAD_MHFrequencyOfRestraint04(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ServiceDays_States : cStates
    {
        /// <summary>
        /// Its single object is DAD_PatientService. No class here builds an object named
        /// DAD_ServiceDays.
        /// </summary>
        public DAD_ServiceDays_States(IModule module)
        {
            Include(new DAD_PatientService(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProviderNumber_States : cStates
    {
        /// <summary>
        /// Two objects, DAD_ProviderNumber and DAD_ProviderType. The intervention classes use the
        /// separate DAD_InterventionProviderNumber and DAD_InterventionProviderService types
        /// instead.
        /// </summary>
        public DAD_ProviderNumber_States(IModule module)
        {
            Include(new DAD_ProviderNumber(module, false));
            Include(new DAD_ProviderType(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProviderService_States : cStates
    {
        /// <summary>
        /// The constructor body is empty, so an instance of this class includes nothing and the
        /// module argument goes unused.
        /// </summary>
        public DAD_ProviderService_States(IModule module)
        {
        }
    }
    //**************************************************************************************************************
    public class DAD_DiagnosisCode_States : cStates
    {
        /// <summary>
        /// Opens with the three objects that make up DAD_DiagnosisType_States, in the same order.
        /// It then adds four diagnosis objects and the eighteen-object run from
        /// DAD_PrevTermDelivery to DAD_TotalDurationLaborInHours.
        /// </summary>
        public DAD_DiagnosisCode_States(IModule module)
        {
            Include(new DAD_MaternalNewbornChart(module, false));
            Include(new DAD_NewbornDischargeDate(module, false));
            Include(new DAD_GlasgowComaScale(module, false));

            Include(new DAD_DiagnosisPrefix(module, false));
            Include(new DAD_DiagnosisCode(module, false));
            Include(new DAD_DiagnosisCluster(module, false));
            Include(new DAD_DiagnosisType(module, false));
            // This run of eighteen calls is repeated in the same order in
            // DAD_InterventionCode_States. The two copies are independent, so an edit to one list
            // is not reflected in the other.
            Include(new DAD_PrevTermDelivery(module, false));
            Include(new DAD_PrevPreTermDelivery(module, false));
            Include(new DAD_PrevSpontAbortions(module, false));
            Include(new DAD_PrevTherAbortions(module, false));
            Include(new DAD_PrevLiveBirths(module, false));
            Include(new DAD_GestationalAge(module, false));
            Include(new DAD_DeliveryDate(module, false));
            Include(new DAD_DeliveryTime(module, false));
            Include(new DAD_LastMensesDate(module, false));
            Include(new DAD_BreastFeedingDischarge(module, false));
            Include(new DAD_InitialOR(module, false));
            Include(new DAD_SubsequentOR(module, false));
            Include(new DAD_Sterilization(module, false));
            Include(new DAD_Complication1(module, false));
            Include(new DAD_Complication2(module, false));
            Include(new DAD_Complication3(module, false));
            Include(new DAD_ReprodComments(module, false));
            Include(new DAD_TotalDurationLaborInHours(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_DiagnosisType_States : cStates
    {
        /// <summary>
        /// Exactly the first three objects of DAD_DiagnosisCode_States. No DAD_DiagnosisType object
        /// is built here, although DAD_DiagnosisCode_States includes one.
        /// </summary>
        public DAD_DiagnosisType_States(IModule module)
        {
            Include(new DAD_MaternalNewbornChart(module, false));
            Include(new DAD_NewbornDischargeDate(module, false));
            Include(new DAD_GlasgowComaScale(module, false));
        }
    }
    //**************************************************************************************************************
    // Intervention
    //**************************************************************************************************************
    public class DAD_InterventionEpisodeStartDate_States : cStates
    {
        /// <summary>
        /// Fourteen objects, led by DAD_InterventionCode. Every class in this Intervention section
        /// includes DAD_InterventionCode except DAD_InterventionCode_States.
        /// </summary>
        public DAD_InterventionEpisodeStartDate_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));

            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
            Include(new DAD_LocationCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
            Include(new DAD_AnaestheticTechnique(module, false));
            // DAD_OOHIndicator is included here, but not by DAD_OOHIndicator_States, which
            // includes DAD_OOHInstitution instead.
            Include(new DAD_OOHIndicator(module, false));
            Include(new DAD_OOHInstitution(module, false));
            Include(new DAD_UnplanReturnToLocation(module, false));
            // DAD_EpisodeStartTime, DAD_EpisodeEndDate and DAD_EpisodeEndTime are always included
            // as this consecutive trio: here and in four other intervention classes.
            Include(new DAD_EpisodeStartTime(module, false));
            Include(new DAD_EpisodeEndDate(module, false));
            Include(new DAD_EpisodeEndTime(module, false));
            Include(new DAD_EpisodeDuration(module, false));
            Include(new DAD_PreAdmitFlag(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionEpisodeStartTime_States : cStates
    {
        /// <summary>
        /// DAD_InterventionEpisodeStartTime_States, DAD_InterventionEpisodeEndDate_States and
        /// DAD_InterventionEpisodeEndTime_States have identical lists: DAD_InterventionCode, then
        /// DAD_EpisodeDuration. None of them includes the date or time object it is named after.
        /// </summary>
        public DAD_InterventionEpisodeStartTime_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_EpisodeDuration(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionEpisodeEndDate_States : cStates
    {
        public DAD_InterventionEpisodeEndDate_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_EpisodeDuration(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionEpisodeEndTime_States : cStates
    {
        public DAD_InterventionEpisodeEndTime_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_EpisodeDuration(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionEpisodeDuration_States : cStates
    {
        /// <summary>
        /// Five classes in this section include DAD_InterventionCode alone: this one, the attribute
        /// location and attribute extent classes, the OOH institution-number class and the
        /// unplanned-return class.
        /// </summary>
        public DAD_InterventionEpisodeDuration_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionCode_States : cStates
    {
        /// <summary>
        /// Thirty-five objects, the longest list here. It starts with DAD_EpisodeStartDate and,
        /// unlike every other class in this section, does not include DAD_InterventionCode.
        /// </summary>
        public DAD_InterventionCode_States(IModule module)
        {
            Include(new DAD_EpisodeStartDate(module, false));

            // DAD_StatusAttribute, DAD_LocationAttribute and DAD_ExtentAttribute are included only
            // in this list. Their _States classes below include just DAD_InterventionCode, or a
            // longer set that still leaves these three out.
            Include(new DAD_StatusAttribute(module, false));
            Include(new DAD_LocationAttribute(module, false));
            Include(new DAD_ExtentAttribute(module, false));
            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
            // DAD_TissueCode is built here and in DAD_TissueCode_States. DAD_LocationCode is built
            // here and in three other intervention lists.
            Include(new DAD_TissueCode(module, false));
            Include(new DAD_LocationCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
            Include(new DAD_AnaestheticTechnique(module, false));
            Include(new DAD_EpisodeStartTime(module, false));
            Include(new DAD_EpisodeEndDate(module, false));
            Include(new DAD_EpisodeEndTime(module, false));
            // DAD_DeathInOR is the only object in this section also included by
            // DAD_DischargeDisposition_States.
            Include(new DAD_DeathInOR(module, false));
            Include(new DAD_PrevTermDelivery(module, false));
            Include(new DAD_PrevPreTermDelivery(module, false));
            Include(new DAD_PrevSpontAbortions(module, false));
            Include(new DAD_PrevTherAbortions(module, false));
            Include(new DAD_PrevLiveBirths(module, false));
            Include(new DAD_GestationalAge(module, false));
            Include(new DAD_DeliveryDate(module, false));
            Include(new DAD_DeliveryTime(module, false));
            Include(new DAD_LastMensesDate(module, false));
            Include(new DAD_BreastFeedingDischarge(module, false));
            Include(new DAD_InitialOR(module, false));
            Include(new DAD_SubsequentOR(module, false));
            Include(new DAD_Sterilization(module, false));
            Include(new DAD_Complication1(module, false));
            Include(new DAD_Complication2(module, false));
            Include(new DAD_Complication3(module, false));
            Include(new DAD_ReprodComments(module, false));
            Include(new DAD_TotalDurationLaborInHours(module, false));
            // This closing trio ends three lists in the same order: this one,
            // DAD_InterventionAttributeStatus_States and DAD_OOHIndicator_States.
            Include(new DAD_IntervJointIdentifier(module, false));
            Include(new DAD_IntervRevisionReason(module, false));
            Include(new DAD_CJRR_GridHeader(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionAttributeStatus_States : cStates
    {
        /// <summary>
        /// Eleven objects. DAD_OOHIndicator_States contains all of them, in the same order, plus
        /// DAD_OOHInstitution and DAD_PreAdmitFlag.
        /// </summary>
        public DAD_InterventionAttributeStatus_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
            Include(new DAD_LocationCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
            Include(new DAD_EpisodeStartTime(module, false));
            Include(new DAD_EpisodeEndDate(module, false));
            Include(new DAD_EpisodeEndTime(module, false));
            Include(new DAD_IntervJointIdentifier(module, false));
            Include(new DAD_IntervRevisionReason(module, false));
            Include(new DAD_CJRR_GridHeader(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionAttributeLocation_States : cStates
    {
        /// <summary>
        /// Includes only DAD_InterventionCode. No object of the attribute location type is built by
        /// this class.
        /// </summary>
        public DAD_InterventionAttributeLocation_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionAttributeExtent_States : cStates
    {
        public DAD_InterventionAttributeExtent_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionLocationCode_States : cStates
    {
        /// <summary>
        /// Four objects: DAD_InterventionCode plus the episode start-time, end-date and end-time
        /// trio, without DAD_LocationCode.
        /// </summary>
        public DAD_InterventionLocationCode_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_EpisodeStartTime(module, false));
            Include(new DAD_EpisodeEndDate(module, false));
            Include(new DAD_EpisodeEndTime(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_TissueCode_States : cStates
    {
        /// <summary>
        /// Two objects. DAD_Anaesthetist_States uses the same pairing of DAD_InterventionCode with
        /// the namesake object.
        /// </summary>
        public DAD_TissueCode_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_TissueCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionProviderNumber_States : cStates
    {
        /// <summary>
        /// DAD_InterventionProviderNumber_States, DAD_InterventionProviderService_States and
        /// DAD_InterventionPreAdmitFlag_States all build the same three objects in the same order.
        /// </summary>
        public DAD_InterventionProviderNumber_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionProviderService_States : cStates
    {
        public DAD_InterventionProviderService_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_Anaesthetist_States : cStates
    {
        public DAD_Anaesthetist_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_AnaestheticTechnique_States : cStates
    {
        /// <summary>
        /// Three objects: DAD_Anaesthetist_States' pair extended with DAD_AnaestheticTechnique,
        /// which is also included by DAD_InterventionEpisodeStartDate_States and
        /// DAD_InterventionCode_States.
        /// </summary>
        public DAD_AnaestheticTechnique_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
            Include(new DAD_AnaestheticTechnique(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_OOHIndicator_States : cStates
    {
        /// <summary>
        /// Thirteen objects. DAD_OOHInstitution is placed before the episode-time trio and
        /// DAD_PreAdmitFlag after it, ahead of the closing trio.
        /// </summary>
        public DAD_OOHIndicator_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));

            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
            Include(new DAD_LocationCode(module, false));
            Include(new DAD_Anaesthetist(module, false));
            Include(new DAD_OOHInstitution(module, false));
            Include(new DAD_EpisodeStartTime(module, false));
            Include(new DAD_EpisodeEndDate(module, false));
            Include(new DAD_EpisodeEndTime(module, false));
            Include(new DAD_PreAdmitFlag(module, false));
            Include(new DAD_IntervJointIdentifier(module, false));
            Include(new DAD_IntervRevisionReason(module, false));
            Include(new DAD_CJRR_GridHeader(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_OOHInstitutionNumber_States : cStates
    {
        public DAD_OOHInstitutionNumber_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_UnplannedReturnInterventionLocation_States : cStates
    {
        public DAD_UnplannedReturnInterventionLocation_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_InterventionPreAdmitFlag_States : cStates
    {
        /// <summary>
        /// Does not include DAD_PreAdmitFlag, which only the episode start-date and OOH indicator
        /// lists build.
        /// </summary>
        public DAD_InterventionPreAdmitFlag_States(IModule module)
        {
            Include(new DAD_InterventionCode(module, false));
            Include(new DAD_InterventionProviderNumber(module, false));
            Include(new DAD_InterventionProviderService(module, false));
        }
    }

}
