/*
 * Groups rule objects into cStates subclasses, one group per class, each built in its constructor
 * by calling the inherited Include method once per entry. Every entry is created with new,
 * receiving the IModule given to the group's constructor and false as its second argument, so two
 * groups that name the same SDS_ type hold separate instances, and two constructions of one group
 * do too. No class here adds fields or methods of its own; a group differs from cStates only in
 * which entries it includes and in what order. Many groups repeat another group's list, partly or
 * exactly, and nothing in the code ties those copies together, so a change meant for several
 * groups must be made in each.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.ClassInterfaces;
using Microsoft.VisualBasic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Fifteen entries; SDS_AWOL, SDS_Suicide and SDS_ReferredTo are also included by
    /// SDS_PatientService_States, and SDS_DeathInOR by SDS_InterventionCode_States, but each group
    /// constructs its own instances of them.
    /// </summary>
    public class SDS_DischargeDisposition_States : cStates
    {
        /// <summary>
        /// The module is passed unchanged to every entry, and the constructor does nothing else, so
        /// what happens with a null module is decided by the entry constructors or by Include, not
        /// here.
        /// </summary>
        public SDS_DischargeDisposition_States(IModule module) 
        {
            Include(new SDS_InstitutionTo(module, false));
            Include(new SDS_DischargeDisposition(module, false));
            Include(new SDS_AWOL(module, false));
            Include(new SDS_Suicide(module, false));
            Include(new SDS_ReferredTo(module, false));
            Include(new SDS_AutopsyPerformed(module, false));
            Include(new SDS_CoronerCase(module, false));
            Include(new SDS_DeathInOR(module, false));
            Include(new SDS_DeathLessTwoPO(module, false));
            Include(new SDS_DeathTwoTenPO(module, false));
            Include(new SDS_DeathGreaterTenPO(module, false));
            Include(new SDS_DeathAfterAdmit(module, false));
            Include(new SDS_TraumaDeath(module, false));
            Include(new SDS_PregnancyDeath(module, false));
            Include(new SDS_OtherDeath(module, false));
        }
    }


    /// <summary>
    /// Twenty-four entries, ending with the four numbered restraint-type entries and then the four
    /// restraint-frequency entries, 01 through 04; of these four pairs only the 01 pair also
    /// appears in a group of its own, SDS_MHTypeOfRestraint01_States.
    /// </summary>
    public class SDS_PatientService_States : cStates
    {
        public SDS_PatientService_States(IModule module) 
        {
            Include(new SDS_InstitutionFrom(module, false));
            Include(new SDS_TransferDays(module, false));
            Include(new SDS_ReferralSource(module, false));
            Include(new SDS_AdmitMethod(module, false));
            Include(new SDS_LegalStatusChange(module, false));
            Include(new SDS_AWOL(module, false));
            Include(new SDS_Suicide(module, false));
            Include(new SDS_PreviousPsychiatricAdmit(module, false));
            Include(new SDS_ReferredTo(module, false));
            Include(new SDS_ECTTreatment(module, false));
            // SDS_NumberECT follows SDS_ECTTreatment here, whereas SDS_ECTTreatment_States and
            // SDS_NumberECTTreatments_States both hold SDS_NumberECT alone, without
            // SDS_ECTTreatment.
            Include(new SDS_NumberECT(module, false));
            Include(new SDS_Education(module, false));
            Include(new SDS_EmploymentStatus(module, false));
            Include(new SDS_FinancialSupport(module, false));
            // Both legal-status entries are also the sole entries of
            // SDS_MHLegalStatusAtAdmission_States and SDS_MHLegalStatusUponArrivalToED_States
            // respectively.
            Include(new SDS_MHLegalStatusAtAdmission(module, false));
            Include(new SDS_MHLegalStatusUponArrivalToED(module, false));
            Include(new SDS_MHTypeOfRestraint01(module, false));
            Include(new SDS_MHTypeOfRestraint02(module, false));
            Include(new SDS_MHTypeOfRestraint03(module, false));
            Include(new SDS_MHTypeOfRestraint04(module, false));
            Include(new SDS_MHFrequencyOfRestraint01(module, false));
            Include(new SDS_MHFrequencyOfRestraint02(module, false));
            Include(new SDS_MHFrequencyOfRestraint03(module, false));
            Include(new SDS_MHFrequencyOfRestraint04(module, false));
        }
    }

    /// <summary>
    /// Its one entry is the SDS_PatientService type, which is distinct from the
    /// SDS_PatientService_States group class above; searching by name finds both.
    /// </summary>
    public class SDS_ServiceDays_States : cStates
    {
        public SDS_ServiceDays_States(IModule module) 
        {
            Include(new SDS_PatientService(module, false));
        }
    }

    /// <summary>
    /// The only group here that includes SDS_ProviderNumber or SDS_ProviderType; the
    /// intervention-level provider entries are different types, SDS_InterventionProviderNumber and
    /// SDS_InterventionProviderService.
    /// </summary>
    public class SDS_ProviderNumber_States : cStates
    {
        public SDS_ProviderNumber_States(IModule module) 
        {
            Include(new SDS_ProviderNumber(module, false));
            Include(new SDS_ProviderType(module, false));
        }
    }

    /// <summary>
    /// Its constructor includes nothing, so an instance contains whatever the cStates base
    /// constructor sets up and no SDS_ entries from this class.
    /// </summary>
    public class SDS_ProviderService_States : cStates
    {
        public SDS_ProviderService_States(IModule module) 
        {
        }
    }

    /// <summary>
    /// Twenty-four entries; its first three, SDS_MaternalNewbornChart, SDS_NewbornDischargeDate and
    /// SDS_GlasgowComaScale, are exactly the list of SDS_DiagnosisType_States in the same order.
    /// </summary>
    public class SDS_DiagnosisCode_States : cStates
    {
        public SDS_DiagnosisCode_States(IModule module) 
        {
            Include(new SDS_MaternalNewbornChart(module, false));
            Include(new SDS_NewbornDischargeDate(module, false));
            Include(new SDS_GlasgowComaScale(module, false));
            Include(new SDS_DiagnosisPrefix(module, false));
            // The group includes SDS_DiagnosisCode itself; SDS_GestationalAge_States includes it
            // too, while this group in turn includes SDS_GestationalAge, so each of these two
            // groups contains the other's namesake entry.
            Include(new SDS_DiagnosisCode(module, false));
            Include(new SDS_DiagnosisCluster(module, false));
            Include(new SDS_DiagnosisType(module, false));
            // The seventeen entries from SDS_PrevTermDelivery through SDS_ReprodComments match, in
            // the same order, the block SDS_InterventionCode_States includes after SDS_DeathInOR;
            // an edit to this block belongs in both places.
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
            Include(new SDS_DeliveryDate(module, false));
            Include(new SDS_DeliveryTime(module, false));
            Include(new SDS_LastMensesDate(module, false));
            Include(new SDS_BreastFeedingDischarge(module, false));
            Include(new SDS_InitialOR(module, false));
            Include(new SDS_SubsequentOR(module, false));
            Include(new SDS_Sterilization(module, false));
            Include(new SDS_Complication1(module, false));
            Include(new SDS_Complication2(module, false));
            Include(new SDS_Complication3(module, false));
            Include(new SDS_ReprodComments(module, false));
        }
    }

    /// <summary>
    /// Holds the same three entries that open SDS_DiagnosisCode_States, in the same order, and does
    /// not include SDS_DiagnosisType itself.
    /// </summary>
    public class SDS_DiagnosisType_States : cStates
    {
        public SDS_DiagnosisType_States(IModule module) 
        {
            Include(new SDS_MaternalNewbornChart(module, false));
            Include(new SDS_NewbornDischargeDate(module, false));
            Include(new SDS_GlasgowComaScale(module, false));
        }
    }

    /// <summary>
    /// Fourteen entries; it is the only group that includes SDS_OOHIndicator or
    /// SDS_UnplanReturnToLocation, and one of three, with SDS_InterventionEpisodeStartTime_States
    /// and its two siblings, that carry SDS_EpisodeDuration alongside other entries.
    /// </summary>
    public class SDS_InterventionEpisodeStartDate_States : cStates
    {
        public SDS_InterventionEpisodeStartDate_States(IModule module) 
        {
            // SDS_InterventionCode comes first in each of the eighteen groups from here through
            // SDS_InterventionPreAdmitFlag_States, the exception in that range being
            // SDS_InterventionCode_States, which lists SDS_EpisodeStartDate first and never
            // includes SDS_InterventionCode.
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_LocationCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
            Include(new SDS_AnaestheticTechnique(module, false));
            Include(new SDS_OOHIndicator(module, false));
            Include(new SDS_OOHInstitution(module, false));
            Include(new SDS_UnplanReturnToLocation(module, false));
            Include(new SDS_EpisodeStartTime(module, false));
            Include(new SDS_EpisodeEndDate(module, false));
            Include(new SDS_EpisodeEndTime(module, false));
            Include(new SDS_EpisodeDuration(module, false));
            Include(new SDS_PreAdmitFlag(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
        }
    }

    /// <summary>
    /// SDS_InterventionEpisodeStartTime_States, SDS_InterventionEpisodeEndDate_States and
    /// SDS_InterventionEpisodeEndTime_States hold the same two entries in the same order, so a
    /// change meant for all three must be repeated in each class.
    /// </summary>
    public class SDS_InterventionEpisodeStartTime_States : cStates
    {
        public SDS_InterventionEpisodeStartTime_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_EpisodeDuration(module, false));
        }
    }

    /// <summary>
    /// Same two entries as SDS_InterventionEpisodeStartTime_States.
    /// </summary>
    public class SDS_InterventionEpisodeEndDate_States : cStates
    {
        public SDS_InterventionEpisodeEndDate_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_EpisodeDuration(module, false));
        }
    }

    /// <summary>
    /// Same two entries as SDS_InterventionEpisodeStartTime_States.
    /// </summary>
    public class SDS_InterventionEpisodeEndTime_States : cStates
    {
        public SDS_InterventionEpisodeEndTime_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_EpisodeDuration(module, false));
        }
    }

    /// <summary>
    /// Holds only SDS_InterventionCode and not SDS_EpisodeDuration, whereas the start-time,
    /// end-date and end-time groups include both.
    /// </summary>
    public class SDS_InterventionEpisodeDuration_States : cStates
    {
        public SDS_InterventionEpisodeDuration_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
        }
    }

    /// <summary>
    /// Thirty-four entries, the most of any group here: episode start, attribute, provider, tissue,
    /// location, anaesthetist and episode time entries, then SDS_DeathInOR, the seventeen-entry
    /// block shared with SDS_DiagnosisCode_States, and finally the three-entry joint block.
    /// </summary>
    public class SDS_InterventionCode_States : cStates
    {
        public SDS_InterventionCode_States(IModule module) 
        {
            Include(new SDS_EpisodeStartDate(module, false));
            Include(new SDS_StatusAttribute(module, false));
            Include(new SDS_LocationAttribute(module, false));
            Include(new SDS_ExtentAttribute(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
            Include(new SDS_TissueCode(module, false));
            Include(new SDS_LocationCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
            Include(new SDS_AnaestheticTechnique(module, false));
            Include(new SDS_EpisodeStartTime(module, false));
            Include(new SDS_EpisodeEndDate(module, false));
            Include(new SDS_EpisodeEndTime(module, false));
            // SDS_DeathInOR is the one entry this group shares with
            // SDS_DischargeDisposition_States; each group builds its own instance.
            Include(new SDS_DeathInOR(module, false));
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
            Include(new SDS_DeliveryDate(module, false));
            Include(new SDS_DeliveryTime(module, false));
            Include(new SDS_LastMensesDate(module, false));
            Include(new SDS_BreastFeedingDischarge(module, false));
            Include(new SDS_InitialOR(module, false));
            Include(new SDS_SubsequentOR(module, false));
            Include(new SDS_Sterilization(module, false));
            Include(new SDS_Complication1(module, false));
            Include(new SDS_Complication2(module, false));
            Include(new SDS_Complication3(module, false));
            Include(new SDS_ReprodComments(module, false));

            // SDS_IntervJointIdentifier, SDS_IntervRevisionReason and SDS_CJRR_GridHeader close
            // this group, SDS_InterventionAttributeStatus_States and SDS_OOHIndicator_States, in
            // this order each time, so the three copies must be kept in step by hand.
            Include(new SDS_IntervJointIdentifier(module, false));
            Include(new SDS_IntervRevisionReason(module, false));
            Include(new SDS_CJRR_GridHeader(module, false));
        }
    }

    /// <summary>
    /// Eleven entries: the six of SDS_InterventionLocationCode_States plus SDS_LocationCode and
    /// SDS_Anaesthetist after SDS_InterventionCode, and the three-entry joint block at the end.
    /// </summary>
    public class SDS_InterventionAttributeStatus_States : cStates
    {
        public SDS_InterventionAttributeStatus_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_LocationCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
            Include(new SDS_EpisodeStartTime(module, false));
            Include(new SDS_EpisodeEndDate(module, false));
            Include(new SDS_EpisodeEndTime(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));

            Include(new SDS_IntervJointIdentifier(module, false));
            Include(new SDS_IntervRevisionReason(module, false));
            Include(new SDS_CJRR_GridHeader(module, false));
        }
    }

    /// <summary>
    /// Holds only SDS_InterventionCode, with none of the time or provider entries that the status
    /// attribute group carries.
    /// </summary>
    public class SDS_InterventionAttributeLocation_States : cStates
    {
        public SDS_InterventionAttributeLocation_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
        }
    }

    /// <summary>
    /// Same single entry as SDS_InterventionAttributeLocation_States.
    /// </summary>
    public class SDS_InterventionAttributeExtent_States : cStates
    {
        public SDS_InterventionAttributeExtent_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
        }
    }

    /// <summary>
    /// Six entries; it does not include SDS_LocationCode, although
    /// SDS_InterventionAttributeStatus_States, SDS_OOHIndicator_States and
    /// SDS_InterventionCode_States do.
    /// </summary>
    public class SDS_InterventionLocationCode_States : cStates
    {
        public SDS_InterventionLocationCode_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_EpisodeStartTime(module, false));
            Include(new SDS_EpisodeEndDate(module, false));
            Include(new SDS_EpisodeEndTime(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
        }
    }

    /// <summary>
    /// SDS_InterventionCode plus the SDS_TissueCode entry; SDS_InterventionCode_States is the only
    /// other group that includes SDS_TissueCode.
    /// </summary>
    public class SDS_TissueCode_States : cStates
    {
        public SDS_TissueCode_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_TissueCode(module, false));
        }
    }

    /// <summary>
    /// SDS_InterventionProviderNumber_States, SDS_InterventionProviderService_States and
    /// SDS_InterventionPreAdmitFlag_States all hold these same three entries in the same order.
    /// </summary>
    public class SDS_InterventionProviderNumber_States : cStates
    {
        public SDS_InterventionProviderNumber_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
        }
    }

    /// <summary>
    /// Same three entries as SDS_InterventionProviderNumber_States.
    /// </summary>
    public class SDS_InterventionProviderService_States : cStates
    {
        public SDS_InterventionProviderService_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
        }
    }

    /// <summary>
    /// SDS_InterventionCode plus SDS_Anaesthetist; SDS_AnaestheticTechnique_States is this list
    /// with SDS_AnaestheticTechnique appended.
    /// </summary>
    public class SDS_Anaesthetist_States : cStates
    {
        public SDS_Anaesthetist_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
        }
    }

    /// <summary>
    /// Adds SDS_AnaestheticTechnique to the SDS_Anaesthetist_States list, so both anaesthesia
    /// entries travel together here.
    /// </summary>
    public class SDS_AnaestheticTechnique_States : cStates
    {
        public SDS_AnaestheticTechnique_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
            Include(new SDS_AnaestheticTechnique(module, false));
        }
    }

    /// <summary>
    /// Thirteen entries and no SDS_OOHIndicator entry of its own: it is the
    /// SDS_InterventionAttributeStatus_States list with SDS_OOHInstitution inserted after
    /// SDS_Anaesthetist and SDS_PreAdmitFlag inserted after SDS_EpisodeEndTime.
    /// </summary>
    public class SDS_OOHIndicator_States : cStates
    {
        public SDS_OOHIndicator_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_LocationCode(module, false));
            Include(new SDS_Anaesthetist(module, false));
            Include(new SDS_OOHInstitution(module, false));
            Include(new SDS_EpisodeStartTime(module, false));
            Include(new SDS_EpisodeEndDate(module, false));
            Include(new SDS_EpisodeEndTime(module, false));
            Include(new SDS_PreAdmitFlag(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));

            Include(new SDS_IntervJointIdentifier(module, false));
            Include(new SDS_IntervRevisionReason(module, false));
            Include(new SDS_CJRR_GridHeader(module, false));
        }
    }

    /// <summary>
    /// Holds only SDS_InterventionCode; the SDS_OOHInstitution entry itself is included by
    /// SDS_InterventionEpisodeStartDate_States and SDS_OOHIndicator_States, not here.
    /// </summary>
    public class SDS_OOHInstitutionNumber_States : cStates
    {
        public SDS_OOHInstitutionNumber_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
        }
    }

    /// <summary>
    /// Holds only SDS_InterventionCode; the SDS_UnplanReturnToLocation entry appears only in
    /// SDS_InterventionEpisodeStartDate_States.
    /// </summary>
    public class SDS_UnplannedReturnInterventionLocation_States : cStates
    {
        public SDS_UnplannedReturnInterventionLocation_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
        }
    }

    /// <summary>
    /// Same three entries as SDS_InterventionProviderNumber_States.
    /// </summary>
    public class SDS_InterventionPreAdmitFlag_States : cStates
    {
        public SDS_InterventionPreAdmitFlag_States(IModule module) 
        {
            Include(new SDS_InterventionCode(module, false));
            Include(new SDS_InterventionProviderNumber(module, false));
            Include(new SDS_InterventionProviderService(module, false));
        }
    }

    /// <summary>
    /// Holds only SDS_NumberECT, the same list as SDS_NumberECTTreatments_States.
    /// </summary>
    public class SDS_ECTTreatment_States : cStates
    {
        public SDS_ECTTreatment_States(IModule module) 
        {
            Include(new SDS_NumberECT(module, false));
        }
    }

    /// <summary>
    /// All twenty-four question entries, SDS_Question1 through SDS_Question24 in numeric order; it
    /// is the only group that includes SDS_Question1.
    /// </summary>
    public class SDS_ProjectNumber_States : cStates
    {
        public SDS_ProjectNumber_States(IModule module) 
        {
            Include(new SDS_Question1(module, false));
            Include(new SDS_Question2(module, false));
            Include(new SDS_Question3(module, false));
            Include(new SDS_Question4(module, false));
            Include(new SDS_Question5(module, false));
            Include(new SDS_Question6(module, false));
            Include(new SDS_Question7(module, false));
            Include(new SDS_Question8(module, false));
            Include(new SDS_Question9(module, false));
            Include(new SDS_Question10(module, false));
            Include(new SDS_Question11(module, false));
            Include(new SDS_Question12(module, false));
            Include(new SDS_Question13(module, false));
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question18(module, false));
            Include(new SDS_Question19(module, false));
            Include(new SDS_Question20(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));
        }
    }

    /// <summary>
    /// Questions 2 through 7, six entries.
    /// </summary>
    public class SDS_ProjectDataField1_States : cStates
    {
        public SDS_ProjectDataField1_States(IModule module) 
        {
            Include(new SDS_Question2(module, false));
            Include(new SDS_Question3(module, false));
            Include(new SDS_Question4(module, false));
            Include(new SDS_Question5(module, false));
            Include(new SDS_Question6(module, false));
            Include(new SDS_Question7(module, false));
        }
    }

    /// <summary>
    /// Questions 8 through 11, four entries.
    /// </summary>
    public class SDS_ProjectDataField7_States : cStates
    {
        public SDS_ProjectDataField7_States(IModule module) 
        {
            Include(new SDS_Question8(module, false));
            Include(new SDS_Question9(module, false));
            Include(new SDS_Question10(module, false));
            Include(new SDS_Question11(module, false));
        }
    }

    /// <summary>
    /// Questions 12 through 15, four entries; SDS_ProjectDataField12_States shifts this window up
    /// by one, to 13 through 16.
    /// </summary>
    public class SDS_ProjectDataField11_States : cStates
    {
        public SDS_ProjectDataField11_States(IModule module) 
        {
            Include(new SDS_Question12(module, false));
            Include(new SDS_Question13(module, false));
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
        }
    }

    /// <summary>
    /// Questions 13 through 16, four entries.
    /// </summary>
    public class SDS_ProjectDataField12_States : cStates
    {
        public SDS_ProjectDataField12_States(IModule module) 
        {
            Include(new SDS_Question13(module, false));
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
        }
    }

    /// <summary>
    /// Eight entries, Questions 14 to 17 and 21 to 24, skipping 18, 19 and 20; the field 15, 21,
    /// 22, 23 and 24 groups hold this same list in the same order.
    /// </summary>
    public class SDS_ProjectDataField14_States : cStates
    {
        public SDS_ProjectDataField14_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));

        }
    }

    /// <summary>
    /// Same eight questions as SDS_ProjectDataField14_States.
    /// </summary>
    public class SDS_ProjectDataField15_States : cStates
    {
        public SDS_ProjectDataField15_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));

        }
    }

    /// <summary>
    /// Eleven entries, Questions 14 through 24 with none skipped; compared with
    /// SDS_ProjectDataField14_States the extra three are 18, 19 and 20, and
    /// SDS_ProjectDataField17_States holds this same list.
    /// </summary>
    public class SDS_ProjectDataField16_States : cStates
    {
        public SDS_ProjectDataField16_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question18(module, false));
            Include(new SDS_Question19(module, false));
            Include(new SDS_Question20(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));

        }
    }

    /// <summary>
    /// Same eleven questions as SDS_ProjectDataField16_States.
    /// </summary>
    public class SDS_ProjectDataField17_States : cStates
    {
        public SDS_ProjectDataField17_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question18(module, false));
            Include(new SDS_Question19(module, false));
            Include(new SDS_Question20(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));

        }
    }

    /// <summary>
    /// Same eight questions as SDS_ProjectDataField14_States.
    /// </summary>
    public class SDS_ProjectDataField21_States : cStates
    {
        public SDS_ProjectDataField21_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));
        }
    }

    /// <summary>
    /// Same eight questions as SDS_ProjectDataField14_States.
    /// </summary>
    public class SDS_ProjectDataField22_States : cStates
    {
        public SDS_ProjectDataField22_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));
        }
    }

    /// <summary>
    /// Same eight questions as SDS_ProjectDataField14_States.
    /// </summary>
    public class SDS_ProjectDataField23_States : cStates
    {
        public SDS_ProjectDataField23_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));
        }
    }

    /// <summary>
    /// Same eight questions as SDS_ProjectDataField14_States.
    /// </summary>
    public class SDS_ProjectDataField24_States : cStates
    {
        public SDS_ProjectDataField24_States(IModule module) 
        {
            Include(new SDS_Question14(module, false));
            Include(new SDS_Question15(module, false));
            Include(new SDS_Question16(module, false));
            Include(new SDS_Question17(module, false));
            Include(new SDS_Question21(module, false));
            Include(new SDS_Question22(module, false));
            Include(new SDS_Question23(module, false));
            Include(new SDS_Question24(module, false));
        }
    }

    /// <summary>
    /// Fifteen entries; the first five each head a four-entry product group below, nine of the
    /// remaining ten have single-entry groups, and SDS_AutoTransfusion is included only here.
    /// </summary>
    public class SDS_BloodTransfusionIndicator_States : cStates
    {
        public SDS_BloodTransfusionIndicator_States(IModule module) 
        {
            Include(new SDS_RedBloodCell(module, false));
            Include(new SDS_Platelets(module, false));
            Include(new SDS_Plasma(module, false));
            Include(new SDS_Albumin(module, false));
            Include(new SDS_OtherBlood(module, false));
            Include(new SDS_AutoTransfusion(module, false));
            Include(new SDS_CryoprecipitatePlasma(module, false));
            Include(new SDS_CryosupernatantPlasma(module, false));
            Include(new SDS_IVIG_SCIG(module, false));
            Include(new SDS_Fibrinogen(module, false));
            Include(new SDS_PCC(module, false));
            Include(new SDS_FEIBA(module, false));
            Include(new SDS_AntithrombinIII(module, false));
            Include(new SDS_C1Inhibitor(module, false));
            Include(new SDS_ProteinC_OtherFactors(module, false));
        }
    }

    /// <summary>
    /// Each of the five product groups follows one pattern, the product entry then its Typed, Units
    /// and XMatch entries; here the entry types use the RedBloodCell and RedCell prefixes rather
    /// than the class's plural name.
    /// </summary>
    public class SDS_RedBloodCells_States : cStates
    {
        public SDS_RedBloodCells_States(IModule module) 
        {
            Include(new SDS_RedBloodCell(module, false));
            Include(new SDS_RedCellTyped(module, false));
            Include(new SDS_RedCellUnits(module, false));
            Include(new SDS_RedCellXMatch(module, false));
        }
    }

    /// <summary>
    /// Same four-entry pattern for the SDS_Platelets entries.
    /// </summary>
    public class SDS_Platelets_States : cStates
    {
        public SDS_Platelets_States(IModule module) 
        {
            Include(new SDS_Platelets(module, false));
            Include(new SDS_PlateletsTyped(module, false));
            Include(new SDS_PlateletsUnits(module, false));
            Include(new SDS_PlateletsXMatch(module, false));
        }
    }

    /// <summary>
    /// Same four-entry pattern for the SDS_Plasma entries.
    /// </summary>
    public class SDS_Plasma_States : cStates
    {
        public SDS_Plasma_States(IModule module) 
        {
            Include(new SDS_Plasma(module, false));
            Include(new SDS_PlasmaTyped(module, false));
            Include(new SDS_PlasmaUnits(module, false));
            Include(new SDS_PlasmaXMatch(module, false));
        }
    }

    /// <summary>
    /// Same four-entry pattern for the SDS_Albumin entries.
    /// </summary>
    public class SDS_Albumin_States : cStates
    {
        public SDS_Albumin_States(IModule module) 
        {
            Include(new SDS_Albumin(module, false));
            Include(new SDS_AlbuminTyped(module, false));
            Include(new SDS_AlbuminUnits(module, false));
            Include(new SDS_AlbuminXMatch(module, false));
        }
    }

    /// <summary>
    /// Same four-entry pattern, with entry types named SDS_OtherBlood rather than after the class.
    /// </summary>
    public class SDS_OtherBloodProducts_States : cStates
    {
        public SDS_OtherBloodProducts_States(IModule module) 
        {
            Include(new SDS_OtherBlood(module, false));
            Include(new SDS_OtherBloodTyped(module, false));
            Include(new SDS_OtherBloodUnits(module, false));
            Include(new SDS_OtherBloodXMatch(module, false));
        }
    }

    /// <summary>
    /// Six entries shared, in the same order, by the term, pre-term, spontaneous and therapeutic
    /// groups that follow; the live-births group drops SDS_GestationalAge from this list.
    /// </summary>
    public class SDS_NumberPreviousTermDeliveries_States : cStates
    {
        public SDS_NumberPreviousTermDeliveries_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
        }
    }

    /// <summary>
    /// Same six entries as SDS_NumberPreviousTermDeliveries_States.
    /// </summary>
    public class SDS_NumberPreviousPreTermDeliveries_States : cStates
    {
        public SDS_NumberPreviousPreTermDeliveries_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
        }
    }

    /// <summary>
    /// Same six entries as SDS_NumberPreviousTermDeliveries_States.
    /// </summary>
    public class SDS_NumberPreviousSpontaneousAbortions_States : cStates
    {
        public SDS_NumberPreviousSpontaneousAbortions_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
        }
    }

    /// <summary>
    /// Same six entries as SDS_NumberPreviousTermDeliveries_States.
    /// </summary>
    public class SDS_NumberPreviousTherapeuticAbortions_States : cStates
    {
        public SDS_NumberPreviousTherapeuticAbortions_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
            Include(new SDS_GestationalAge(module, false));
        }
    }

    /// <summary>
    /// The five previous-history entries without SDS_GestationalAge.
    /// </summary>
    public class SDS_NumberPreviousLiveBirths_States : cStates
    {
        public SDS_NumberPreviousLiveBirths_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_PrevLiveBirths(module, false));
        }
    }

    /// <summary>
    /// Drops SDS_PrevLiveBirths from the shared previous-history list and adds SDS_LastMensesDate
    /// and SDS_DiagnosisCode after SDS_GestationalAge.
    /// </summary>
    public class SDS_GestationalAge_States : cStates
    {
        public SDS_GestationalAge_States(IModule module) 
        {
            Include(new SDS_PrevTermDelivery(module, false));
            Include(new SDS_PrevPreTermDelivery(module, false));
            Include(new SDS_PrevSpontAbortions(module, false));
            Include(new SDS_PrevTherAbortions(module, false));
            Include(new SDS_GestationalAge(module, false));
            Include(new SDS_LastMensesDate(module, false));
            Include(new SDS_DiagnosisCode(module, false));
        }
    }

    /// <summary>
    /// Single-entry group whose one entry has the group's own name; the LOSDays, WeightKg, Height
    /// and the nine blood-product singletons below follow the same shape.
    /// </summary>
    public class SDS_DurationLaborInHours_States : cStates
    {
        public SDS_DurationLaborInHours_States(IModule module) 
        {
            Include(new SDS_DurationLaborInHours(module, false));
        }
    }

    /// <summary>
    /// Its one entry is SDS_IsComplete; no SDS_IsValid entry is included.
    /// </summary>
    public class SDS_IsValid_States : cStates
    {
        public SDS_IsValid_States(IModule module) 
        {
            Include(new SDS_IsComplete(module, false));
        }
    }

    public class SDS_LOSDays_States : cStates
    {
        public SDS_LOSDays_States(IModule module) 
        {
            Include(new SDS_LOSDays(module, false));
        }
    }

    public class SDS_WeightKg_States : cStates
    {
        public SDS_WeightKg_States(IModule module) 
        {
            Include(new SDS_WeightKg(module, false));
        }
    }

    public class SDS_CryoprecipitatePlasma_States : cStates
    {
        public SDS_CryoprecipitatePlasma_States(IModule module) 
        {
            Include(new SDS_CryoprecipitatePlasma(module, false));
        }
    }

    public class SDS_CryosupernatantPlasma_States : cStates
    {
        public SDS_CryosupernatantPlasma_States(IModule module) 
        {
            Include(new SDS_CryosupernatantPlasma(module, false));
        }
    }

    public class SDS_IVIG_SCIG_States : cStates
    {
        public SDS_IVIG_SCIG_States(IModule module) 
        {
            Include(new SDS_IVIG_SCIG(module, false));
        }
    }

    public class SDS_Fibrinogen_States : cStates
    {
        public SDS_Fibrinogen_States(IModule module) 
        {
            Include(new SDS_Fibrinogen(module, false));
        }
    }

    public class SDS_PCC_States : cStates
    {
        public SDS_PCC_States(IModule module) 
        {
            Include(new SDS_PCC(module, false));
        }
    }

    public class SDS_FEIBA_States : cStates
    {
        public SDS_FEIBA_States(IModule module) 
        {
            Include(new SDS_FEIBA(module, false));
        }
    }

    public class SDS_AntithrombinIII_States : cStates
    {
        public SDS_AntithrombinIII_States(IModule module) 
        {
            Include(new SDS_AntithrombinIII(module, false));
        }
    }

    public class SDS_C1Inhibitor_States : cStates
    {
        public SDS_C1Inhibitor_States(IModule module) 
        {
            Include(new SDS_C1Inhibitor(module, false));
        }
    }

    public class SDS_ProteinC_OtherFactors_States : cStates
    {
        public SDS_ProteinC_OtherFactors_States(IModule module) 
        {
            Include(new SDS_ProteinC_OtherFactors(module, false));
        }
    }

    public class SDS_Height_States : cStates
    {
        public SDS_Height_States(IModule module) 
        {
            Include(new SDS_Height(module, false));
        }
    }

    public class SDS_CJRR_GridHeader_States : cStates
    {
        public SDS_CJRR_GridHeader_States(IModule module) 
        {
            Include(new SDS_CJRR_GridHeader(module, false));
        }
    }

    /// <summary>
    /// SDS_IntervJointIdentifier_States and SDS_IntervRevisionReason_States hold the same two
    /// entries, so either group brings in both.
    /// </summary>
    public class SDS_IntervJointIdentifier_States : cStates
    {
        public SDS_IntervJointIdentifier_States(IModule module) 
        {
            Include(new SDS_IntervJointIdentifier(module, false));
            Include(new SDS_IntervRevisionReason(module, false));
        }
    }

    /// <summary>
    /// Same two entries as SDS_IntervJointIdentifier_States.
    /// </summary>
    public class SDS_IntervRevisionReason_States : cStates
    {
        public SDS_IntervRevisionReason_States(IModule module) 
        {
            Include(new SDS_IntervJointIdentifier(module, false));
            Include(new SDS_IntervRevisionReason(module, false));
        }
    }

    /// <summary>
    /// Same single entry as SDS_ECTTreatment_States.
    /// </summary>
    public class SDS_NumberECTTreatments_States : cStates
    {
        public SDS_NumberECTTreatments_States(IModule module) 
        {
            Include(new SDS_NumberECT(module, false));
        }
    }


    public class SDS_MHLegalStatusUponArrivalToED_States : cStates
    {
        public SDS_MHLegalStatusUponArrivalToED_States(IModule module) 
        {
            Include(new SDS_MHLegalStatusUponArrivalToED(module, false));
        }
    }

    public class SDS_MHLegalStatusAtAdmission_States : cStates
    {
        public SDS_MHLegalStatusAtAdmission_States(IModule module) 
        {
            Include(new SDS_MHLegalStatusAtAdmission(module, false));
        }
    }


    /// <summary>
    /// The restraint-type 01 entry paired with its frequency 01 entry, both also included in
    /// SDS_PatientService_States.
    /// </summary>
    public class SDS_MHTypeOfRestraint01_States : cStates
    {
        public SDS_MHTypeOfRestraint01_States(IModule module) 
        {
            Include(new SDS_MHTypeOfRestraint01(module, false));
            Include(new SDS_MHFrequencyOfRestraint01(module, false));
        }
    }
}
