/*
 * Builds a cEdits set by creating rule objects and passing each to the inherited Include, in the
 * order written. Each rule receives the constructor's module and a boolean. The boolean is chosen
 * by this set and not by the rule class. For example, SDS_TransferService_08_01_54 gets true here
 * but false in SDS_PatientService_Edits, and SDS_EpisodeStartDate_11_01_17_A gets true here but
 * false in SDS_AdmitTime_Edits. Many rules here also appear in other sets, always as separate
 * instances.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_AdmitDate_Edits: cEdits
  {
    public SDS_AdmitDate_Edits(IModule module)
    {
      // The two length-of-stay rules and SDS_TransferDays_02_02_55 are also created in
      // SDS_DischargeDate_Edits with the same false flag.
      Include(new SDS_TotalLengthOfStay_02_02_58(module, false));
      Include(new SDS_TotalLengthOfStay_02_02_59(module, false));
      Include(new SDS_TransferDays_02_02_55(module, false));
      Include(new SDS_BirthDate_03_08_54(module, false));
      Include(new SDS_BirthDate_03_08_53(module, false));
      Include(new SDS_BirthDate_03_08_19(module, false));
      Include(new SDS_AdmitDate_04_01_16(module, false));
      Include(new SDS_AdmitDate_04_01_01(module, false));
      Include(new SDS_AdmitDate_04_01_19(module, false));
      Include(new SDS_AdmitDate_04_01_53(module, false));
      Include(new SDS_AdmitDate_04_01_54(module, false));
      // This is a separate instance from the SDS_AdmissionCategory_04_05_52 built in
      // SDS_AdmitCategory_Edits.
      Include(new SDS_AdmissionCategory_04_05_52(module, false));
      Include(new SDS_DatePatientLeftED_04_13_19_A(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_A(module, false));
      Include(new SDS_WaitTimeInED_04_15_54(module, false));
      Include(new SDS_WaitTimeInED_04_15_55(module, false));
      Include(new SDS_DischargeDate_05_01_52(module, false));
      Include(new SDS_DischargeDate_05_01_05(module, false));
      Include(new SDS_DischargeTime_05_02_51(module, false));
      Include(new SDS_MainPatientService_07_01_00(module, false));
      Include(new SDS_MainPatientService_07_01_54(module, false));
      Include(new SDS_MainPatientService_07_01_55(module, false));
      Include(new SDS_Weight_07_03_52(module, false));
      Include(new SDS_Weight_07_03_05_B(module, false));
      // This rule is passed true here, while SDS_PatientService_Edits passes false for the same
      // class.
      Include(new SDS_TransferService_08_01_54(module, true));
      Include(new SDS_TransferServices_10_02_78(module, false));
      // The boolean is true for this run of diagnosis, episode and intervention rules, up to
      // SDS_InterventionPreAdmitFlag_11_20_05_E. Apart from the transfer-service rule above, every
      // other rule here gets false.
      Include(new SDS_MainDiagnosisCode_10_02_53(module, true));
      Include(new SDS_DiagnosisCode_10_02_53(module, true));
      Include(new SDS_EpisodeStartDate_11_01_19_B(module, true));
      Include(new SDS_EpisodeStartDate_11_01_17_A(module, true));
      Include(new SDS_InterventionCode_11_02_52(module, true));
      Include(new SDS_EpisodeEndDate_11_18_19_B(module, true));
      Include(new SDS_InterventionPreAdmitFlag_11_20_05_E(module, true));
      Include(new SDS_GlasgowComaScale_13_09_16(module, false));
      // The previous-term and pre-term rules come in four variants (A to D), while the spontaneous
      // and therapeutic abortion rules come in three (A to C).
      Include(new SDS_PreviousTermDeliveries_18_01_51_A(module, false));
      Include(new SDS_PreviousTermDeliveries_18_01_51_B(module, false));
      Include(new SDS_PreviousTermDeliveries_18_01_51_C(module, false));
      Include(new SDS_PreviousTermDeliveries_18_01_51_D(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_51_A(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_51_B(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_51_C(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_51_D(module, false));
      Include(new SDS_PreviousSpontaneousAbortions_18_03_51_A(module, false));
      Include(new SDS_PreviousSpontaneousAbortions_18_03_51_B(module, false));
      Include(new SDS_PreviousSpontaneousAbortions_18_03_51_C(module, false));
      Include(new SDS_PreviousTherapeuticAbortions_18_04_51_A(module, false));
      Include(new SDS_PreviousTherapeuticAbortions_18_04_51_B(module, false));
      Include(new SDS_PreviousTherapeuticAbortions_18_04_51_C(module, false));
      // SDS_TotalLengthOfStay_02_02_60 is included apart from the 58 and 59 rules at the top.
      // SDS_DischargeDate_Edits also adds it near its end.
      Include(new SDS_TotalLengthOfStay_02_02_60(module, false));
      // The two SDS_ProjectFields_16_13_05 rules are also created in SDS_AdmitTime_Edits.
      Include(new SDS_ProjectFields_16_13_05_A(module, false));
      Include(new SDS_ProjectFields_16_13_05_B(module, false));
      Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
    }
  }
}
