using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Rule set for the intervention attribute status field. It also includes time, date, provider
  /// number, anaesthetist and joint rules, so editing status triggers all of them.
  /// </summary>
  public class DAD_StatusAttribute_Edits : cEdits
  {
    public DAD_StatusAttribute_Edits(IModule module)
    {
      // 11 - 2007
      Include(new DAD_InterventionAttributeStatus_11_03_05_A(module, false));
      Include(new DAD_InterventionAttributeStatus_11_03_05_B(module, false));

      // 11 - 2014 - 2017
      Include(new DAD_MainInterventionAttributeStatus_11_03_51(module, false));

      // 11_10
      Include(new DAD_InterventionLocation_11_10_16(module, false));

      // 11_17
      Include(new DAD_EpisodeStartTime_11_17_16(module, false));

      // 11_18
      Include(new DAD_EpisodeEndDate_11_18_16(module, false));

      // 11_19
      Include(new DAD_EpisodeEndTime_11_19_16(module, false));      

      // 11_11
      // 2007 or later (generic)
      // AB - BC
      // MB
      // NL
      // NS 
      // 2014 - 2017: Not used: N.L., N.S.
      // 2018 : Not used: N.L., N.S. Doesn't apply MB, N.U., N.T., Y.T. as of 2018
      // 2019 : Apples only BC, ON and SK. This applied to all the rest up até 2024.
      // 2024 : BC new ruless (note that this applies to BC BEFORE and AFTER 2024 as they work independently)
      // ON ONLY
      Include(new DAD_ON_Anaesthetist_11_11_16(module, false)); // OK

      // GENERIC + 02 - BC SEPARATED
      // 2007 or later
      // ON 2014 - 2017
      //// BC BEFORE 2024
      Include(new DAD_BC_Anaesthetist_11_11_16_NEW(module, false)); // OK

      // GENERIC + 02 - BC SEPARATED
      // 2007 or later
      // ON 2014 - 2017
      //// BC AFTER 2024
      Include(new DAD_BC_Anaesthetist_11_11_16(module, true)); // OK

      // GENERIC + 06 - MB SEPARATED
      // 2007 up to 31/03/2015 (not for 2015)
      // 06 - MB 2014 - 2017: Activated whenever further data is submitted
      // 2019 and further : if further data is submitted, then :
      //                     Apply 11.6 only is apply 11.6 Anaesthetist for MB
      // 2024: NOT USED
      Include(new DAD_MB_InterventionProviderNumber_11_06_54(module, false)); // OK
      // This Manitoba anaesthetist rule has no OK mark, unlike the other rules in this block.
      Include(new DAD_MB_Anaesthetist_11_11_16(module, false));

      // GENERIC + 07 - SK SEPARATED
      // 2007 or later
      // Not used in 2014 - 2017, 2018
      // 2019: 11.6 APPLIES: 2019 or later if 11.11 is specified
      // 2019_2 / 2020: SK applies 11.6 at the top_level
      Include(new DAD_SK_InterventionProviderNumber_11_06_54(module, false)); // OK
      // A BC anaesthetist rule is included again inside the SK block, this time with false, while
      // the earlier include of the same class passes true.
      Include(new DAD_BC_Anaesthetist_11_11_16(module, false));

      // GENERIC + 09 - NL SEPARATED
      // 2007 or later
      // 09 - NL 2014 - 2017: Activated to include Anaesthetist
      // 2019: Need to keep 11_11_Anaesthetist active at the top-level, as all P/Ts are using it.
      //       Can't move both at the same time
      // 2024: NEW - WR3
      Include(new DAD_NL_InterventionProviderNumber_11_06_54(module, false)); // OK
      // The NL anaesthetist rule stays next to the NL provider number rule.
      Include(new DAD_NL_Anaesthetist_11_11_16(module, false)); // OK

      // GENERIC + 11 - NS SEPARATED
      // 2007 or later
      // 11 - NS 2014 - 2017: Activated to include Anaesthetist
      // Not used in 2019, 2020
      // NS 2023 - Reverted to ON ONLY
      Include(new DAD_NS_InterventionProviderNumber_11_06_54(module, false)); // OK

      // GENERIC + 12 - NB SEPARATED
      // 2007 + 12 NB Level
      Include(new DAD_NB_InterventionProviderNumber_11_06_54(module, false)); // OK

      // GENERIC + 15 - BC SEPARATED 2015
      // **2015 Record**
      Include(new DAD_BC_InterventionProviderNumber_11_06_54_2015(module, false)); // OK

      // GENERIC + 16 - YT SEPARATED
      // 2014 - 2017
      Include(new DAD_YT_InterventionProviderNumber_11_06_54(module, false)); // OK

      // GENERIC + 17/18 - NT
      // 2014 - 2017 - 11.6 EDIT DOESN'T EXIST AFTERWARDS
      // 2018 : Activated to include Anaesthetist
      Include(new DAD_NT_InterventionProviderNumber_11_06_54(module, false)); // OK

      //23.2
      Include(new DAD_DiagnosisCode_10_02_16_M(module, false));

      //23.2.10
      Include(new DAD_DiagnosisCode_10_02_16_W(module, false));

      // 28.2
      Include(new DAD_InterventionAttributeStatus_11_03_32_A(module, false));
      Include(new DAD_InterventionAttributeStatus_11_03_32_C(module, false));

      // 39
      Include(new DAD_ON_InterventionJointIdentifier_11_22_50(module, false));

      // 40 - MANITOBA
      Include(new DAD_MB_InterventionJointIdentifier_11_22_50(module, false));

      // 42 - NEW BRUNSWICK
      Include(new DAD_NS_InterventionJointIdentifier_11_22_50(module, false));

      // All others
      Include(new DAD_InterventionJointIdentifier_11_22_16(module, false));

      // Replacement Joint
      Include(new DAD_InterventionJointIdentifier_11_22_05_A(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_05_B(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_05_C(module, false));

      // Cement Sticker
      Include(new DAD_InterventionJointIdentifier_11_22_16_B(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_C(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_D(module, false));
      Include(new DAD_InterventionJointIdentifier_11_22_16_E(module, false));

      // Revision
      Include(new DAD_RevisionReason_11_23_05_A(module, false));
      Include(new DAD_RevisionReason_11_23_16(module, false));
      Include(new DAD_RevisionReason_11_23_05_B(module, false));

      // 44.1 - AB ONLY
      Include(new DAD_JointIdentifier_20_01_05_B(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_C(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_D(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_E(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_F(module, true)); // OK
      Include(new DAD_JointIdentifier_20_01_05_G(module, true)); // OK

      // 44.2 - AB ONLY
      Include(new DAD_Side_20_02_05_B(module, true)); // OK
      Include(new DAD_Side_20_02_05_C(module, true)); // OK
      Include(new DAD_Side_20_02_05_D(module, true)); // OK
      Include(new DAD_Side_20_02_05_E(module, true)); // OK
      Include(new DAD_Side_20_02_05_F(module, true)); // OK
      Include(new DAD_Side_20_02_05_G(module, true)); // OK
      Include(new DAD_Side_20_02_16_A(module, true)); // OK
      Include(new DAD_Side_20_02_16_B(module, true)); // OK

      // 44.6 - AB ONLY
      Include(new DAD_Component_20_07_05_D(module, true)); // OK
      Include(new DAD_Component_20_07_05_E(module, true)); // OK
      Include(new DAD_Component_20_07_16_B(module, true)); // OK
      // 21-05-2022 - Added because of Alberta rejections for valid combinations
      Include(new DAD_Component_20_07_05_F(module, true)); // OK
      Include(new DAD_Component_20_07_05_G(module, true)); // OK
      Include(new DAD_Component_20_07_05_H(module, true)); // OK
      Include(new DAD_Component_20_07_05_I(module, true)); // OK
      Include(new DAD_Component_20_07_05_J(module, true)); // OK
      Include(new DAD_Component_20_07_05_K(module, true)); // OK
      Include(new DAD_Component_20_07_05_L(module, true)); // OK

      //52.5
      Include(new DAD_EpisodeStartDate_11_01_05(module, false));
    }
  }
}
