/*
 * Assembles named sets of edit objects, one cEdits subclass per set, with each set built entirely
 * inside its constructor. Every constructor that takes an IModule creates each edit with that same
 * module and a literal boolean, then passes it to the inherited Include method and discards what
 * Include returns. None of these classes declares a field, so whatever a set retains is held by
 * the cEdits base through Include. The same edit type often appears in several sets; each set
 * constructs its own separate instance, so building two sets never shares an edit object between
 * them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Single-member set: one edit built with the caller's module and a false flag. The result of
    /// Include is discarded with the underscore, so this constructor neither checks nor reacts to
    /// what registration returns.
    /// </summary>
    public class SDS_Ancillary26_Edits : cEdits
    {
        public SDS_Ancillary26_Edits(IModule module)
        {
            _ = Include(new SDS_AncillaryField26_03_11_05(module, false));
        }
    }

    /// <summary>
    /// Parallel to the set above, with the 27 edit in place of the 26 one and the same false flag;
    /// the two sets are otherwise identical in shape.
    /// </summary>
    public class SDS_Ancillary27_Edits : cEdits
    {
        public SDS_Ancillary27_Edits(IModule module)
        {
            _ = Include(new SDS_AncillaryField27_03_11_05(module, false));
        }
    }

    /// <summary>
    /// Largest set in this file, mixing edit families whose names carry 10_, 11_ and 20_ group
    /// prefixes. The flag is true for the two 10_01 diagnosis prefix edits and for every 20_ family
    /// edit (joint identifier, side, cement sticker and component), and false for each 11_ edit,
    /// which lets a maintainer check a new entry's flag against its family here.
    /// </summary>
    public class SDS_OOHIndicator_Edits : cEdits
    {
        public SDS_OOHIndicator_Edits(IModule module)
        {
            // The set opens with the two 10_01 edits, both flagged true; they are the only 10_
            // family entries in this file.
            _ = Include(new SDS_DiagnosisPrefix_10_01_54(module, true));
            _ = Include(new SDS_DiagnosisPrefix_10_01_55(module, true));

            // From here to the revision reason edits every entry takes false; inserting a new 11_
            // edit with true would break the pattern this set otherwise follows.
            _ = Include(new SDS_InterventionLocation_11_10_16(module, false));
            _ = Include(new SDS_OutOfHospitalIndicator_11_13_52(module, false));
            _ = Include(new SDS_OutOfHospitalIndicator_11_13_51(module, false));
            _ = Include(new SDS_OutOfHospitalIndicator_11_13_05_A(module, false));
            _ = Include(new SDS_OutOfHospitalIndicator_11_13_05_B(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_16(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_05_C(module, false));
            _ = Include(new SDS_EpisodeStartTime_11_17_16(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_16(module, false));
            _ = Include(new SDS_EpisodeEndTime_11_19_16(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_D(module, false));
            // ON_, MB_ and NS_ prefixed variants sit beside unprefixed ones of the same item, and
            // each is a separate type constructed and included on its own, so adding a variant
            // means adding its own Include line.
            _ = Include(new SDS_ON_Anaesthetist_11_11_16(module, false));
            _ = Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
            _ = Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
            // Three prefixed 11_22_50 edits are followed by the unprefixed 11_22_16 and 05
            // suffixed forms of the same joint identifier item; order within this block is not
            // alphabetical, since 16_B through 16_E come after 05_C.
            _ = Include(new SDS_ON_InterventionJointIdentifier_11_22_50(module, false));
            _ = Include(new SDS_MB_InterventionJointIdentifier_11_22_50(module, false));
            _ = Include(new SDS_NS_InterventionJointIdentifier_11_22_50(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_16(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_05_A(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_05_B(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_05_C(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_16_B(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_16_C(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_16_D(module, false));
            _ = Include(new SDS_InterventionJointIdentifier_11_22_16_E(module, false));
            _ = Include(new SDS_RevisionReason_11_23_05_A(module, false));
            _ = Include(new SDS_RevisionReason_11_23_16(module, false));
            _ = Include(new SDS_RevisionReason_11_23_05_B(module, false));
            // The 20_ block begins here and runs through the component edits, every one of them
            // constructed with true.
            _ = Include(new SDS_JointIdentifier_20_01_05_B(module, true));
            _ = Include(new SDS_JointIdentifier_20_01_05_C(module, true));
            _ = Include(new SDS_JointIdentifier_20_01_05_D(module, true));
            _ = Include(new SDS_JointIdentifier_20_01_05_E(module, true));
            _ = Include(new SDS_JointIdentifier_20_01_05_F(module, true));
            _ = Include(new SDS_JointIdentifier_20_01_05_G(module, true));
            _ = Include(new SDS_Side_20_02_05_B(module, true));
            _ = Include(new SDS_Side_20_02_05_C(module, true));
            _ = Include(new SDS_Side_20_02_05_D(module, true));
            _ = Include(new SDS_Side_20_02_05_E(module, true));
            _ = Include(new SDS_Side_20_02_05_F(module, true));
            _ = Include(new SDS_Side_20_02_05_G(module, true));
            _ = Include(new SDS_Side_20_02_16_A(module, true));
            _ = Include(new SDS_Side_20_02_16_B(module, true));
            _ = Include(new SDS_CementStickerInfo_20_03_16_B(module, true));
            _ = Include(new SDS_Component_20_07_05_D(module, true));
            _ = Include(new SDS_Component_20_07_05_E(module, true));
            // Component 20_07_16_B sits between 05_E and 05_F, so the list is not sorted by
            // suffix; keep that in mind when searching for a duplicate before adding an entry.
            _ = Include(new SDS_Component_20_07_16_B(module, true));
            _ = Include(new SDS_Component_20_07_05_F(module, true));
            _ = Include(new SDS_Component_20_07_05_G(module, true));
            _ = Include(new SDS_Component_20_07_05_H(module, true));
            _ = Include(new SDS_Component_20_07_05_I(module, true));
            _ = Include(new SDS_Component_20_07_05_J(module, true));
            _ = Include(new SDS_Component_20_07_05_K(module, true));
            _ = Include(new SDS_Component_20_07_05_L(module, true));
            // These two false-flagged 11_ edits are appended after the 20_ block rather than
            // grouped with the other 11_ entries; EpisodeStartDate_11_01_05 also ends the episode
            // start time set, and 11_14_52 also ends the institution number set below.
            _ = Include(new SDS_EpisodeStartDate_11_01_05(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_52(module, false));
        }
    }

    /// <summary>
    /// Overlaps the set above: the 11_13_51, 11_14_16, 11_14_05_C and 11_14_52 edits appear in
    /// both, each set building its own instance. It adds the two anaesthetic technique edits and
    /// the 11_14_05_D edit, which the set above does not include.
    /// </summary>
    public class SDS_OOHInstitution_Edits : cEdits
    {
        public SDS_OOHInstitution_Edits(IModule module)
        {
            _ = Include(new SDS_AnaestheticTechnique_11_12_52(module, false));
            _ = Include(new SDS_AnaestheticTechnique_11_12_51(module, false));
            _ = Include(new SDS_OutOfHospitalIndicator_11_13_51(module, false));
            // The 11_14_05_A and 05_B edits are the only true-flagged entries in this set; the
            // remaining institution number edits take false.
            _ = Include(new SDS_OOHInstitutionNumber_11_14_05_A(module, true));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_05_B(module, true));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_16(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_05_C(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_05_D(module, false));
            _ = Include(new SDS_OOHInstitutionNumber_11_14_52(module, false));
        }
    }

    /// <summary>
    /// Three edits for the unplanned return item, two 05 lettered variants and a 51 edit, each
    /// created with false.
    /// </summary>
    public class SDS_UnplanReturnToLocation_Edits : cEdits
    {
        public SDS_UnplanReturnToLocation_Edits(IModule module)
        {
            _ = Include(new SDS_UnplannedReturnToOR_11_15_05_A(module, false));
            _ = Include(new SDS_UnplannedReturnToOR_11_15_05_B(module, false));
            _ = Include(new SDS_UnplannedReturnToOR_11_15_51(module, false));
        }
    }

    /// <summary>
    /// Besides its own start time edits, this set pulls in start date, end date, pre-admit flag and
    /// duration edits, so constructing it covers cross-field edits that read other episode items.
    /// Two entries are flagged true: start date 11_01_17_B and pre-admit flag 11_20_05_F.
    /// </summary>
    public class SDS_EpisodeStartTime_Edits : cEdits
    {
        public SDS_EpisodeStartTime_Edits(IModule module)
        {
            _ = Include(new SDS_EpisodeStartDate_11_01_17_A(module, false));
            _ = Include(new SDS_EpisodeStartDate_11_01_17_B(module, true));
            _ = Include(new SDS_EpisodeStartTime_11_17_05(module, false));
            _ = Include(new SDS_EpisodeStartTime_11_17_10(module, false));
            _ = Include(new SDS_EpisodeStartTime_11_17_16(module, false));
            _ = Include(new SDS_EpisodeStartTime_11_17_55(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_17_A(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_F(module, true));
            // The two 11_21 duration edits included here are also included by the end date and end
            // time sets, giving each of those three sets its own duration instances.
            _ = Include(new SDS_EpisodeDuration_11_21_05(module, false));
            _ = Include(new SDS_EpisodeDuration_11_21_51(module, false));
            _ = Include(new SDS_EpisodeStartDate_11_01_05(module, false));
        }
    }

    /// <summary>
    /// The flag is true for 11_18_19_A, 11_18_17_B and 11_18_19_B and false for the rest; the
    /// 11_18_17_A and 11_18_17_B pair also appears in the end time set with the same flags.
    /// </summary>
    public class SDS_EpisodeEndDate_Edits : cEdits
    {
        public SDS_EpisodeEndDate_Edits(IModule module)
        {
            _ = Include(new SDS_EpisodeEndDate_11_18_01(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_10(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_16(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_19_A(module, true));
            _ = Include(new SDS_EpisodeEndDate_11_18_17_A(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_17_B(module, true));
            _ = Include(new SDS_EpisodeEndDate_11_18_19_B(module, true));
            _ = Include(new SDS_EpisodeEndDate_11_18_55(module, false));
            _ = Include(new SDS_EpisodeDuration_11_21_05(module, false));
            _ = Include(new SDS_EpisodeDuration_11_21_51(module, false));
        }
    }

    /// <summary>
    /// Reuses the 11_18_17 end date pair from the set above, followed by the four 11_19 end time
    /// edits and the two duration edits, all in that order.
    /// </summary>
    public class SDS_EpisodeEndTime_Edits : cEdits
    {
        public SDS_EpisodeEndTime_Edits(IModule module)
        {
            _ = Include(new SDS_EpisodeEndDate_11_18_17_A(module, false));
            _ = Include(new SDS_EpisodeEndDate_11_18_17_B(module, true));
            _ = Include(new SDS_EpisodeEndTime_11_19_05(module, false));
            _ = Include(new SDS_EpisodeEndTime_11_19_10(module, false));
            _ = Include(new SDS_EpisodeEndTime_11_19_16(module, false));
            _ = Include(new SDS_EpisodeEndTime_11_19_55(module, false));
            _ = Include(new SDS_EpisodeDuration_11_21_05(module, false));
            _ = Include(new SDS_EpisodeDuration_11_21_51(module, false));
        }
    }

    /// <summary>
    /// Unlike every other set, this constructor takes no IModule and calls Include nowhere, so an
    /// instance starts with nothing registered by this class; the 11_21 duration edits are
    /// reachable only through the start time, end date and end time sets.
    /// </summary>
    public class SDS_EpisodeDuration_Edits : cEdits
    {
        public SDS_EpisodeDuration_Edits()
        {
        }
    }

    /// <summary>
    /// Covers the six lettered 11_20_05 pre-admit flag edits, with C and F flagged true, plus an
    /// intervention code edit, an anaesthetic technique edit and an MB_ provider number edit. The D
    /// edit is also part of the first large set and the F edit part of the start time set, each
    /// with the same flag as here.
    /// </summary>
    public class SDS_PreAdmitFlag_Edits : cEdits
    {
        public SDS_PreAdmitFlag_Edits(IModule module)
        {
            // The intervention code edit is placed ahead of the flag edits; it is the only 11_02
            // family entry in this file.
            _ = Include(new SDS_InterventionCode_11_02_68(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_A(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_B(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_C(module, true));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_D(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_E(module, false));
            _ = Include(new SDS_InterventionPreAdmitFlag_11_20_05_F(module, true));
            _ = Include(new SDS_AnaestheticTechnique_11_12_10(module, false));
            _ = Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
        }
    }

    /// <summary>
    /// The nineteen BasicOption sets that follow share one shape: option N includes only the edit
    /// named BasicOptionN_14_NN_05, with a false flag. Adding option 20 in the same style means a
    /// new class whose one Include names the matching 14_20_05 edit.
    /// </summary>
    public class SDS_BasicOption1_Edits : cEdits
    {
        public SDS_BasicOption1_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption1_14_01_05(module, false));
        }
    }

    /// <summary>
    /// Same pattern as option 1, with the 14_02_05 edit.
    /// </summary>
    public class SDS_BasicOption2_Edits : cEdits
    {
        public SDS_BasicOption2_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption2_14_02_05(module, false));
        }
    }

    public class SDS_BasicOption3_Edits : cEdits
    {
        public SDS_BasicOption3_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption3_14_03_05(module, false));
        }
    }

    public class SDS_BasicOption4_Edits : cEdits
    {
        public SDS_BasicOption4_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption4_14_04_05(module, false));
        }
    }

    public class SDS_BasicOption5_Edits : cEdits
    {
        public SDS_BasicOption5_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption5_14_05_05(module, false));
        }
    }

    /// <summary>
    /// Same single false-flagged include; the two-digit middle group of the suffix tracks the
    /// option number.
    /// </summary>
    public class SDS_BasicOption6_Edits : cEdits
    {
        public SDS_BasicOption6_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption6_14_06_05(module, false));
        }
    }

    public class SDS_BasicOption7_Edits : cEdits
    {
        public SDS_BasicOption7_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption7_14_07_05(module, false));
        }
    }

    public class SDS_BasicOption8_Edits : cEdits
    {
        public SDS_BasicOption8_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption8_14_08_05(module, false));
        }
    }

    public class SDS_BasicOption9_Edits : cEdits
    {
        public SDS_BasicOption9_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption9_14_09_05(module, false));
        }
    }

    /// <summary>
    /// From option 10 onward the option number and the middle group of the suffix are both two
    /// digits, for example option 10 maps to 14_10_05.
    /// </summary>
    public class SDS_BasicOption10_Edits : cEdits
    {
        public SDS_BasicOption10_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption10_14_10_05(module, false));
        }
    }

    public class SDS_BasicOption11_Edits : cEdits
    {
        public SDS_BasicOption11_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption11_14_11_05(module, false));
        }
    }

    public class SDS_BasicOption12_Edits : cEdits
    {
        public SDS_BasicOption12_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption12_14_12_05(module, false));
        }
    }

    public class SDS_BasicOption13_Edits : cEdits
    {
        public SDS_BasicOption13_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption13_14_13_05(module, false));
        }
    }

    /// <summary>
    /// Option 14 maps to 14_14_05, so the group prefix and option number coincide in this one
    /// entry.
    /// </summary>
    public class SDS_BasicOption14_Edits : cEdits
    {
        public SDS_BasicOption14_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption14_14_14_05(module, false));
        }
    }

    public class SDS_BasicOption15_Edits : cEdits
    {
        public SDS_BasicOption15_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption15_14_15_05(module, false));
        }
    }

    public class SDS_BasicOption16_Edits : cEdits
    {
        public SDS_BasicOption16_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption16_14_16_05(module, false));
        }
    }

    public class SDS_BasicOption17_Edits : cEdits
    {
        public SDS_BasicOption17_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption17_14_17_05(module, false));
        }
    }

    public class SDS_BasicOption18_Edits : cEdits
    {
        public SDS_BasicOption18_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption18_14_18_05(module, false));
        }
    }

    /// <summary>
    /// Last of the BasicOption sets, mapping option 19 to 14_19_05.
    /// </summary>
    public class SDS_BasicOption19_Edits : cEdits
    {
        public SDS_BasicOption19_Edits(IModule module)
        {
            _ = Include(new SDS_BasicOption19_14_19_05(module, false));
        }
    }

    /// <summary>
    /// The sets from here through financial support each cover one item of the 15_ group, and every
    /// edit in them is created with false.
    /// </summary>
    public class SDS_ReferralSource_Edits : cEdits
    {
        public SDS_ReferralSource_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthSourceOfReferral_15_02_05(module, false));
        }
    }

    /// <summary>
    /// Pairs the unprefixed 15_03_05 edit with its ON_ prefixed counterpart; both are separate
    /// types and both are always included together here.
    /// </summary>
    public class SDS_AdmitMethod_Edits : cEdits
    {
        public SDS_AdmitMethod_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthAdmissionMethod_15_03_05(module, false));
            _ = Include(new SDS_ON_MentalHealthAdmissionMethod_15_03_05(module, false));
        }
    }

    /// <summary>
    /// Same unprefixed-plus-ON_ pairing as the admission method set, for the 15_04_05 item.
    /// </summary>
    public class SDS_LegalStatusChange_Edits : cEdits
    {
        public SDS_LegalStatusChange_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthLegalStatus_15_04_05(module, false));
            _ = Include(new SDS_ON_MentalHealthLegalStatus_15_04_05(module, false));
        }
    }

    /// <summary>
    /// Includes both lettered variants of the 15_05_05 edit, A before B.
    /// </summary>
    public class SDS_AWOL_Edits : cEdits
    {
        public SDS_AWOL_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthDischargeAWOL_15_05_05_A(module, false));
            _ = Include(new SDS_MentalHealthDischargeAWOL_15_05_05_B(module, false));
        }
    }

    /// <summary>
    /// Two lettered 15_06_05 variants, included in A then B order like the set above.
    /// </summary>
    public class SDS_Suicide_Edits : cEdits
    {
        public SDS_Suicide_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthSuicide_15_06_05_A(module, false));
            _ = Include(new SDS_MentalHealthSuicide_15_06_05_B(module, false));
        }
    }

    public class SDS_PreviousPsychiatricAdmit_Edits : cEdits
    {
        public SDS_PreviousPsychiatricAdmit_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthPreviousAdmission_15_07_05(module, false));
        }
    }

    /// <summary>
    /// Two lettered 15_08_05 variants, A then B.
    /// </summary>
    public class SDS_ReferredTo_Edits : cEdits
    {
        public SDS_ReferredTo_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthReferredTo_15_08_05_A(module, false));
            _ = Include(new SDS_MentalHealthReferredTo_15_08_05_B(module, false));
        }
    }

    /// <summary>
    /// Includes the 15_09_05 treatment edit and then all three 15_10_05 count edits, so the count
    /// edits run in this set as well as in the number set below, each set with its own instances.
    /// </summary>
    public class SDS_ECTTreatment_Edits : cEdits
    {
        public SDS_ECTTreatment_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthECTTreatments_15_09_05(module, false));
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_A(module, false));
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_B(module, false));
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_C(module, false));
        }
    }

    /// <summary>
    /// Identical to the treatment set minus its 15_09_05 edit.
    /// </summary>
    public class SDS_NumberECT_Edits : cEdits
    {
        public SDS_NumberECT_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_A(module, false));
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_B(module, false));
            _ = Include(new SDS_MentalHealthNumberECTTreatments_15_10_05_C(module, false));
        }
    }

    /// <summary>
    /// The education, employment and financial support sets each hold one 15_ edit created with
    /// false.
    /// </summary>
    public class SDS_Education_Edits : cEdits
    {
        public SDS_Education_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthEducation_15_12_05(module, false));
        }
    }

    public class SDS_EmploymentStatus_Edits : cEdits
    {
        public SDS_EmploymentStatus_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthEmployment_15_13_05(module, false));
        }
    }

    public class SDS_FinancialSupport_Edits : cEdits
    {
        public SDS_FinancialSupport_Edits(IModule module)
        {
            _ = Include(new SDS_MentalHealthFinancialSupport_15_14_05(module, false));
        }
    }

    /// <summary>
    /// Union of project edits: it contains the 70 to 74 series for project fields 1, 3, 11, 12, 16
    /// and 17, the 16_99 project number edits, the ON_ prefixed edits, the 05_B variants, and the
    /// BC_ and NS_ groups. It leaves out each plain _05 field edit such as ProjectField1_16_01_05
    /// or ProjectField13_16_13_05; those appear only in the matching Question set. The 16_99_50 and
    /// 16_99_51 edits appear in no other set here.
    /// </summary>
    public class SDS_ProjectNumber_Edits : cEdits
    {
        public SDS_ProjectNumber_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField1_16_01_70(module, false));
            _ = Include(new SDS_ProjectField1_16_01_71(module, false));
            // True is passed to 16_01_72, 16_03_72 and 16_16_71 here, and the same three keep true
            // wherever they are reused in the Question sets.
            _ = Include(new SDS_ProjectField1_16_01_72(module, true));
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            _ = Include(new SDS_ProjectField11_16_11_70(module, false));
            _ = Include(new SDS_ProjectField11_16_11_71(module, false));
            _ = Include(new SDS_ProjectField12_16_12_70(module, false));
            _ = Include(new SDS_ProjectField12_16_12_71(module, false));
            _ = Include(new SDS_ProjectField16_16_16_70(module, false));
            _ = Include(new SDS_ProjectField16_16_16_71(module, true));
            _ = Include(new SDS_ProjectField17_16_17_70(module, false));
            _ = Include(new SDS_ProjectField17_16_17_71(module, false));
            _ = Include(new SDS_ProjectField17_16_17_72(module, false));
            _ = Include(new SDS_ProjectField17_16_17_73(module, false));
            _ = Include(new SDS_ProjectField17_16_17_74(module, false));
            // The 16_99_06 edit included here is also included by every Question set in this file,
            // as is ProjectNumber_16_00_16 further down.
            _ = Include(new SDS_ProjectNumber_16_99_50(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_51(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            // Every ON_ prefixed project edit in this set is constructed with true except
            // ON_ProjectField14_16_14_01, which takes false.
            _ = Include(new SDS_ON_ProjectField1_16_01_16(module, true));
            _ = Include(new SDS_ON_ProjectField1_16_01_05(module, true));
            _ = Include(new SDS_ON_ProjectField7_16_07_05(module, true));
            _ = Include(new SDS_ON_ProjectField8_16_08_05(module, true));
            _ = Include(new SDS_ON_ProjectField9_16_09_05(module, true));
            _ = Include(new SDS_ON_ProjectField14_16_14_01(module, false));
            // ON_ProjectArea_16_00_61 is included only in this set, so a change to how a single
            // question is validated never constructs it.
            _ = Include(new SDS_ON_ProjectArea_16_00_61(module, true));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            // The 05_B block covers fields 1 through 4, 6, 8, 10, 12, 13, 21 and 23; of these only
            // 16_12_05_B takes true, and 16_12_05_C sits between it and the field 13 entries.
            _ = Include(new SDS_ProjectField1_16_01_05_B(module, false));
            _ = Include(new SDS_ProjectField2_16_02_05_B(module, false));
            _ = Include(new SDS_ProjectField3_16_03_05_B(module, false));
            _ = Include(new SDS_ProjectField4_16_04_05_B(module, false));
            _ = Include(new SDS_ProjectField6_16_06_05_B(module, false));
            _ = Include(new SDS_ProjectField8_16_08_05_B(module, false));
            _ = Include(new SDS_ProjectField10_16_10_05_B(module, false));
            _ = Include(new SDS_ProjectField12_16_12_05_B(module, true));
            _ = Include(new SDS_ProjectField12_16_12_05_C(module, false));
            _ = Include(new SDS_ProjectField13_16_13_05_B(module, false));
            _ = Include(new SDS_ProjectField13_16_13_19(module, false));
            _ = Include(new SDS_ProjectField21_16_21_05_B(module, false));
            _ = Include(new SDS_ProjectField22_16_22_05(module, false));
            _ = Include(new SDS_ProjectField23_16_23_05(module, false));
            _ = Include(new SDS_ProjectField23_16_23_05_B(module, false));
            _ = Include(new SDS_ProjectField24_16_24_05(module, false));

            // The BC_ edits and the generic ProjectFields edits form their own group; 16_04_04 and
            // the three 16_13 ProjectFields edits are reused by the Question sets for fields 3
            // through 13.
            _ = Include(new SDS_BC_ProjectField16_16_16_16(module, false));
            _ = Include(new SDS_BC_ProjectNumber_16_99_08(module, false));
            _ = Include(new SDS_BC_ProjectField16_16_21(module, false));
            _ = Include(new SDS_ProjectFields_16_13_05_A(module, false));
            _ = Include(new SDS_ProjectFields_16_13_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
            _ = Include(new SDS_ProjectFields_16_13_04(module, false));

            // The NS_ edit ends the set alone and is shared only with the Question1 set.
            _ = Include(new SDS_NS_ProjectField1_16_01_06(module, false));
            
        }
    }

    /// <summary>
    /// Field 1's own plain 16_01_05 edit comes first, followed by the field 1 70 to 72 edits, the
    /// 72 edits of fields 3 and 16 and the 71 edits of 16 and 17. The ON_ edits for fields 1 and 7
    /// are flagged true, matching their flags in the project number set.
    /// </summary>
    public class SDS_Question1_Edits : cEdits
    {
        public SDS_Question1_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField1_16_01_05(module, false));
            _ = Include(new SDS_ProjectField1_16_01_70(module, false));
            _ = Include(new SDS_ProjectField1_16_01_71(module, false));
            _ = Include(new SDS_ProjectField1_16_01_72(module, true));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            _ = Include(new SDS_ProjectField16_16_16_71(module, true));
            _ = Include(new SDS_ProjectField17_16_17_71(module, false));
            _ = Include(new SDS_ProjectField17_16_17_72(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ON_ProjectField1_16_01_16(module, true));
            _ = Include(new SDS_ON_ProjectField1_16_01_05(module, true));
            _ = Include(new SDS_ON_ProjectField7_16_07_05(module, true));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField1_16_01_05_B(module, false));
            _ = Include(new SDS_NS_ProjectField1_16_01_06(module, false));            
        }
    }

    /// <summary>
    /// Shares most of its list with the Question1 set but swaps field 1's plain and ON_ edits for
    /// field 2's plain and 05_B edits, and does not include the NS_ edit.
    /// </summary>
    public class SDS_Question2_Edits : cEdits
    {
        public SDS_Question2_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField1_16_01_70(module, false));
            _ = Include(new SDS_ProjectField1_16_01_71(module, false));
            _ = Include(new SDS_ProjectField1_16_01_72(module, true));
            _ = Include(new SDS_ProjectField2_16_02_05(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            _ = Include(new SDS_ProjectField16_16_16_71(module, true));
            _ = Include(new SDS_ProjectField17_16_17_71(module, false));
            _ = Include(new SDS_ProjectField17_16_17_72(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField2_16_02_05_B(module, false));            
        }
    }

    /// <summary>
    /// Opens with field 3's own plain edit and its 70 to 72 series, with only 72 flagged true, then
    /// the 05_B edits for fields 3, 4, 6, 8 and 10 and the 16_04_04 ProjectFields edit.
    /// </summary>
    public class SDS_Question3_Edits : cEdits
    {
        public SDS_Question3_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_05(module, false));
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField3_16_03_05_B(module, false));
            _ = Include(new SDS_ProjectField4_16_04_05_B(module, false));
            _ = Include(new SDS_ProjectField6_16_06_05_B(module, false));
            _ = Include(new SDS_ProjectField8_16_08_05_B(module, false));
            _ = Include(new SDS_ProjectField10_16_10_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    /// <summary>
    /// The Question4 through Question10 sets share one layout: field 3's 70 to 72 edits, the set's
    /// own plain field edit, 16_99_06, 16_00_16, one 05_B edit and 16_04_04, with 72 as the lone
    /// true flag except where ON_ edits are added.
    /// </summary>
    public class SDS_Question4_Edits : cEdits
    {
        public SDS_Question4_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // The plain field 4 edit is the only entry that sets this layout apart from its
            // neighbours.
            _ = Include(new SDS_ProjectField4_16_04_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField4_16_04_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question5_Edits : cEdits
    {
        public SDS_Question5_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Field 5's own plain edit is the one entry that varies from the shared layout here.
            _ = Include(new SDS_ProjectField5_16_05_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField4_16_04_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question6_Edits : cEdits
    {
        public SDS_Question6_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Field 6's own plain edit followed by its 05_B counterpart gives the set its specific
            // coverage.
            _ = Include(new SDS_ProjectField6_16_06_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField6_16_06_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question7_Edits : cEdits
    {
        public SDS_Question7_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Adds two ON_ edits, fields 7 and 8, both constructed with true, between the 16_99_06
            // and 16_00_16 edits.
            _ = Include(new SDS_ProjectField7_16_07_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ON_ProjectField7_16_07_05(module, true));
            _ = Include(new SDS_ON_ProjectField8_16_08_05(module, true));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField6_16_06_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question8_Edits : cEdits
    {
        public SDS_Question8_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Includes field 8's plain edit and its ON_ variant, the latter with true, in the same
            // slot as in the Question7 set.
            _ = Include(new SDS_ProjectField8_16_08_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ON_ProjectField8_16_08_05(module, true));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField8_16_08_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question9_Edits : cEdits
    {
        public SDS_Question9_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Field 9's plain edit and its ON_ counterpart follow the layout of the Question8 set,
            // with the ON_ edit again flagged true.
            _ = Include(new SDS_ProjectField9_16_09_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ON_ProjectField9_16_09_05(module, true));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField8_16_08_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    public class SDS_Question10_Edits : cEdits
    {
        public SDS_Question10_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField3_16_03_70(module, false));
            _ = Include(new SDS_ProjectField3_16_03_71(module, false));
            _ = Include(new SDS_ProjectField3_16_03_72(module, true));
            // Field 10's plain edit and its 05_B counterpart fill the two variable slots of the
            // shared layout.
            _ = Include(new SDS_ProjectField10_16_10_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField10_16_10_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    /// <summary>
    /// Instead of field 3's series, this set uses the 70 and 71 edits of both fields 11 and 12,
    /// none flagged true, alongside field 11's plain edit.
    /// </summary>
    public class SDS_Question11_Edits : cEdits
    {
        public SDS_Question11_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField11_16_11_05(module, false));
            _ = Include(new SDS_ProjectField11_16_11_70(module, false));
            _ = Include(new SDS_ProjectField11_16_11_71(module, false));
            _ = Include(new SDS_ProjectField12_16_12_70(module, false));
            _ = Include(new SDS_ProjectField12_16_12_71(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField10_16_10_05_B(module, false));
            _ = Include(new SDS_ProjectFields_16_04_04(module, false));
        }
    }

    /// <summary>
    /// The only Question set whose own 05_B edit is flagged true; it also adds the 16_12_05_C edit
    /// and omits the 16_04_04 ProjectFields edit.
    /// </summary>
    public class SDS_Question12_Edits : cEdits
    {
        public SDS_Question12_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField12_16_12_05(module, false));
            _ = Include(new SDS_ProjectField12_16_12_70(module, false));
            _ = Include(new SDS_ProjectField12_16_12_71(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField12_16_12_05_B(module, true));
            _ = Include(new SDS_ProjectField12_16_12_05_C(module, false));
        }
    }

    /// <summary>
    /// Closes with the 16_13_19 edit and the three 16_13 ProjectFields edits instead of 16_04_04,
    /// and reuses field 12's 70 and 71 edits like the Question11 set.
    /// </summary>
    public class SDS_Question13_Edits : cEdits
    {
        public SDS_Question13_Edits(IModule module)
        {
            _ = Include(new SDS_ProjectField12_16_12_70(module, false));
            _ = Include(new SDS_ProjectField12_16_12_71(module, false));
            _ = Include(new SDS_ProjectField13_16_13_05(module, false));
            _ = Include(new SDS_ProjectNumber_16_99_06(module, false));
            _ = Include(new SDS_ProjectNumber_16_00_16(module, false));
            _ = Include(new SDS_ProjectField13_16_13_05_B(module, false));
            _ = Include(new SDS_ProjectField13_16_13_19(module, false));
            _ = Include(new SDS_ProjectFields_16_13_04(module, false));
            _ = Include(new SDS_ProjectFields_16_13_05_A(module, false));
            _ = Include(new SDS_ProjectFields_16_13_05_B(module, false));
        }
    }
}
