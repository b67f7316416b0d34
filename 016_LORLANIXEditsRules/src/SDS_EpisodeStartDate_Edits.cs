/*
 * Gathers 39 rule objects into one set by passing each to the inherited Include method in the
 * order written. Every object is newly built from the caller's module and a flag. Only the four
 * ProjectField rules get true, and the rest get false. Many of these rule classes are also
 * instantiated in the InterventionCode, LocationCode and StatusAttribute sets, so each set holds
 * its own objects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class SDS_EpisodeStartDate_Edits : cEdits
{
    public SDS_EpisodeStartDate_Edits(IModule module)
    {
        // Adding or dropping a rule here changes only this set. A rule class shared with other
        // sets must be edited in each of their constructors separately.
        Include(new SDS_EpisodeStartDate_11_01_01(module, false));
        Include(new SDS_EpisodeStartDate_11_01_19_A(module, false));
        Include(new SDS_EpisodeStartDate_11_01_19_B(module, false));
        Include(new SDS_EpisodeStartDate_11_01_17_A(module, false));
        Include(new SDS_EpisodeStartDate_11_01_17_B(module, false));
        Include(new SDS_EpisodeStartDate_11_01_55(module, false));
        Include(new SDS_MainEpisodeStartDate_11_01_52(module, false));
        Include(new SDS_InterventionCode_11_02_04(module, false));
        Include(new SDS_InterventionCode_11_02_58(module, false));
        Include(new SDS_InterventionCode_11_02_68(module, false));
        Include(new SDS_InterventionLocation_11_10_05_A(module, false));
        Include(new SDS_InterventionLocation_11_10_16(module, false));
        Include(new SDS_AnaestheticTechnique_11_12_16(module, false));
        Include(new SDS_OutOfHospitalIndicator_11_13_05_A(module, false));
        Include(new SDS_OutOfHospitalIndicator_11_13_05_B(module, false));
        Include(new SDS_OOHInstitutionNumber_11_14_16(module, false));
        Include(new SDS_OOHInstitutionNumber_11_14_05_C(module, false));
        Include(new SDS_OOHInstitutionNumber_11_14_05_D(module, false));
        Include(new SDS_UnplannedReturnToOR_11_15_05_A(module, false));
        Include(new SDS_UnplannedReturnToOR_11_15_51(module, false));
        Include(new SDS_EpisodeStartTime_11_17_10(module, false));
        Include(new SDS_EpisodeEndDate_11_18_10(module, false));
        Include(new SDS_EpisodeEndDate_11_18_17_A(module, false));
        Include(new SDS_EpisodeEndTime_11_19_10(module, false));
        Include(new SDS_InterventionPreAdmitFlag_11_20_05_A(module, false));
        Include(new SDS_InterventionPreAdmitFlag_11_20_05_B(module, false));
        Include(new SDS_InterventionPreAdmitFlag_11_20_05_E(module, false));
        Include(new SDS_EpisodeDuration_11_21_05(module, false));
        Include(new SDS_EpisodeDuration_11_21_51(module, false));
        // These four ProjectField rules appear in no other of these sets. ProjectField1 belongs to
        // the InterventionCode set instead.
        Include(new SDS_ProjectField3_16_03_72(module, true));
        Include(new SDS_ProjectField16_16_16_71(module, true));
        Include(new SDS_ProjectField17_16_17_71(module, true));
        Include(new SDS_ProjectField17_16_17_72(module, true));
        Include(new SDS_GestationalAge_18_06_51_A(module, false));

        // The five rules after the blank line are shared. The ON and MB rules and
        // EpisodeStartDate_11_01_05 are also created in the StatusAttribute set, and
        // InterventionAttributeStatus_11_03_32_B in the InterventionCode set.
        Include(new SDS_ON_Anaesthetist_11_11_16(module, false));
        Include(new SDS_MB_InterventionProviderNumber_11_06_54(module, false));
        Include(new SDS_MB_Anaesthetist_11_11_16(module, false));
        Include(new SDS_EpisodeStartDate_11_01_05(module, false));
        Include(new SDS_InterventionAttributeStatus_11_03_32_B(module, false));
    }
}
