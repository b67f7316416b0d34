/*
 * Assembles the episode start date edit set: the constructor creates one instance of each listed
 * rule class, gives every instance the same module, and registers it through Include, inherited
 * from cEdits. The second constructor argument is a literal on every call, and in this class it is
 * true only for the four project field rules and DAD_BC_Anaesthetist_11_11_16. Many of these rule
 * classes are also created by other cEdits subclasses in this namespace, and each set makes its
 * own instance, so changing a rule class changes every set that lists it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Declares no fields or other members of its own; the edit set is defined entirely by the
  /// Include calls in the constructor.
  /// </summary>
  public class DAD_EpisodeStartDate_Edits : cEdits
  {
    /// <summary>
    /// The module is not used except to pass it on, so a null module reaches every rule with no
    /// check at this level.
    /// </summary>
    public DAD_EpisodeStartDate_Edits(IModule module)
    {
      // 11_01
      Include(new DAD_EpisodeStartDate_11_01_01(module, false));
      Include(new DAD_EpisodeStartDate_11_01_19_A(module, false));
      Include(new DAD_EpisodeStartDate_11_01_19_B(module, false));
      Include(new DAD_EpisodeStartDate_11_01_17_A(module, false));
      Include(new DAD_EpisodeStartDate_11_01_17_B(module, false));
      Include(new DAD_EpisodeStartDate_11_01_55(module, false));
      // DAD_InterventionCode_Edits also registers this rule and DAD_EpisodeStartDate_11_01_55,
      // both with the same false flag.
      Include(new DAD_MainEpisodeStartDate_11_01_52(module, false));

      // 11_02
      Include(new DAD_InterventionCode_11_02_04(module, false));
      Include(new DAD_InterventionCode_11_02_58(module, false));
      // All three intervention code rules here, 11_02_04, 11_02_58 and 11_02_68, are also
      // registered by DAD_InterventionCode_Edits, which builds its own instances.
      Include(new DAD_InterventionCode_11_02_68(module, false));

      // 11_10
      Include(new DAD_InterventionLocation_11_10_05_A(module, false));
      Include(new DAD_InterventionLocation_11_10_16(module, false));

      // 11_12
      Include(new DAD_AnaestheticTechnique_11_12_16(module, false));

      // 11_13
      Include(new DAD_OutOfHospitalIndicator_11_13_05_A(module, false));
      Include(new DAD_OutOfHospitalIndicator_11_13_05_B(module, false));      
      
      // 11_14
      Include(new DAD_OOHInstitutionNumber_11_14_16(module, false));
      Include(new DAD_OOHInstitutionNumber_11_14_05_C(module, false));
      Include(new DAD_OOHInstitutionNumber_11_14_05_D(module, false));

      // 11_15
      Include(new DAD_UnplannedReturnToOR_11_15_05_A(module, false));
      Include(new DAD_UnplannedReturnToOR_11_15_51(module, false));

      // 11_17
      Include(new DAD_EpisodeStartTime_11_17_10(module, false));

      // 11_18
      Include(new DAD_EpisodeEndDate_11_18_10(module, false));
      Include(new DAD_EpisodeEndDate_11_18_17_A(module, false));

      // 11_19
      Include(new DAD_EpisodeEndTime_11_19_10(module, false));      

      // 11_20
      Include(new DAD_InterventionPreAdmitFlag_11_20_05_A(module, false));
      Include(new DAD_InterventionPreAdmitFlag_11_20_05_B(module, false));
      Include(new DAD_InterventionPreAdmitFlag_11_20_05_E(module, false));

      // 11_21
      Include(new DAD_EpisodeDuration_11_21_05(module, false));
      Include(new DAD_EpisodeDuration_11_21_51(module, false));

      // 16
      Include(new DAD_ProjectField3_16_03_72(module, true));
      // Project field rules 16 and 17 follow ProjectField3 in being built with true, unlike the
      // intervention rules around them.
      Include(new DAD_ProjectField16_16_16_71(module, true));
      Include(new DAD_ProjectField17_16_17_71(module, true));
      Include(new DAD_ProjectField17_16_17_72(module, true));

      // 18
      Include(new DAD_GestationalAge_18_06_51_A(module, false));

      // 02 - ON ONLY
      Include(new DAD_ON_Anaesthetist_11_11_16(module, false));

      // 02 - BC BEFORE 2024
      Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false));

      // This is the same rule family as the _NEW variant above, but it is built with true.
      // DAD_InterventionCode_Edits lists this pair in the same order with the same flags.
      Include(new DAD_BC_Anaesthetist_11_11_16(module, true));

      // 06 - MB ONLY
      Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false));
      Include(new DAD_MB_Anaesthetist_11_11_16(module, false));

      // 07 - SK ONLY
      Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false));

      // 09 - NL ONLY
      Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false));
      // The NL block registers a provider number rule and an anaesthetist rule, both with false,
      // matching the NL block in DAD_InterventionCode_Edits.
      Include(new DAD_NL_Anaesthetist_11_11_16(module, false));

      // 11 - NS ONLY
      Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false));

      // 12 - NB ONLY
      Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false));

      // 13 - NU ONLY
      Include(new DAD_NU_InterventionProviderNumber_11_06_54(module, false));

      // 15 - BC ONLY
      Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false));

      // 16 - YT ONLY
      Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false));

      // 17 - 18 - NT ONLY
      Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false));

      // 19 - BC ONLY
      Include(new DAD_EpisodeStartDate_11_01_05(module, false));

      // 28.2
      Include(new DAD_InterventionAttributeStatus_11_03_32_B(module, false));
    }
  }
}
