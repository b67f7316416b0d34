/*
 * Builds a cEdits set by creating rule objects and passing each to the inherited Include, in the
 * order written. Every rule gets the constructor's module and a boolean. The boolean is true only
 * for the transfer-service rule and the four diagnosis-code rules that follow it. Much of this
 * list overlaps other sets, for example the register-number, patient-service, weight and
 * pregnancy-history rules. Each overlap is a separate instance created here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_EntryCode_Edits: cEdits
  {
    public SDS_EntryCode_Edits(IModule module)
    {
      // The stillbirth register rule is paired with SDS_DischargeDisposition_Stillbirth further
      // down; the discharge-disposition set also creates that second rule.
      Include(new SDS_RegisterNumber_Stillbirth(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A(module, false));
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
      // SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325 is also created in
      // SDS_MaternalNewbornChart_Edits.
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_Defect_0325(module, false));
      Include(new SDS_HealthCareNumber_03_01_05_B(module, false));
      Include(new SDS_Gender_03_04_51(module, false));
      Include(new SDS_Gender_03_04_05_B(module, false));
      Include(new SDS_BirthDate_03_08_54(module, false));
      Include(new SDS_AdmitDate_04_01_54(module, false));
      Include(new SDS_InstitutionFrom_04_04_51(module, false));
      Include(new SDS_AdmissionCategory_S(module, false));
      Include(new SDS_AdmissionCategory_N(module, false));
      Include(new SDS_AdmissionCategory_04_05_05_C(module, false));
      Include(new SDS_EntryCode_04_06_16(module, false));
      Include(new SDS_EntryCode_04_06_05_A(module, false));
      Include(new SDS_EntryCode_04_06_05_B(module, false));
      Include(new SDS_EntryCode_04_06_05_C(module, false));
      Include(new SDS_EntryCode_04_06_51(module, false));
      Include(new SDS_AdmitByAmbulance_04_07_51(module, false));
      Include(new SDS_ReadmissionCode_04_08_05_B(module, false));
      Include(new SDS_ReadmissionCode_04_08_05_C(module, false));
      Include(new SDS_DischargeDate_05_01_05(module, false));
      Include(new SDS_DischargeTime_05_02_51(module, false));
      Include(new SDS_DischargeDisposition_Stillbirth(module, false));
      Include(new SDS_MainPatientService_07_01_13_A(module, false));
      Include(new SDS_MainPatientService_07_01_13_B(module, false));
      Include(new SDS_MainPatientService_07_01_54(module, false));
      Include(new SDS_MainPatientService_07_01_55(module, false));
      // The two Weight_07_03 rules differ from the Weight_03_29 group further down; both groups
      // are included here.
      Include(new SDS_Weight_07_03_52(module, false));
      Include(new SDS_Weight_07_03_57(module, false));
      // True is passed from here through SDS_DiagnosisCode_10_02_70; every other rule in this set
      // gets false. SDS_PatientService_Edits passes false for the same transfer-service class.
      Include(new SDS_TransferService_08_01_54(module, true));
      Include(new SDS_DiagnosisCode_10_02_16_A(module, true));
      Include(new SDS_DiagnosisCode_10_02_16_B(module, true));
      Include(new SDS_DiagnosisCode_10_02_62(module, true));
      Include(new SDS_DiagnosisCode_10_02_70(module, true));
      // The ON_ and MB_ variants sit beside their plain counterparts, which are included elsewhere
      // in this list or in other sets.
      Include(new SDS_ON_RegisterNumber_01_10_16(module, false));
      Include(new SDS_ON_HealthCareNumber_03_01_09_A(module, false));
      Include(new SDS_ON_DatePatientLeftED_04_13_16(module, false));
      Include(new SDS_MB_DatePatientLeftED_04_13_16(module, false));
      Include(new SDS_MB_Weight07_03_16(module, false));
      // The 05a legal-status rule is placed here, but the 05b rule is the last line of the
      // constructor. SDS_PatientService_Edits uses the same split.
      Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
      Include(new SDS_Weight_03_29_05_B(module, false));
      Include(new SDS_Weight_03_29_52(module, false));
      Include(new SDS_Weight_03_29_57(module, false));
      Include(new SDS_MB_Weight_03_29_16(module, false));
      Include(new SDS_NL_Weight_03_29_16(module, false));
      // This pregnancy-history block matches the one in SDS_AdmitCategory_Edits line for line.
      // Edit both if the set of rules should stay the same.
      Include(new SDS_PreviousTermDeliveries_18_01_10_D(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_10_D(module, false));
      Include(new SDS_PreviousSpontaneousAbortions_18_03_10_D(module, false));
      Include(new SDS_PreviousTherapeuticAbortions_18_04_10_D(module, false));
      Include(new SDS_PreviousLiveBirths_18_05_10_E(module, false));
      Include(new SDS_GestationalAge_18_06_05_F(module, false));
      Include(new SDS_DeliveryTime_18_07_10_F(module, false));
      Include(new SDS_DateOfMenses_18_08_10_E(module, false));
      Include(new SDS_Breastfeeding_18_09_10_E(module, false));
      Include(new SDS_GestationalAge_18_06_05_G(module, false));
      Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05b(module, false));
    }
  }
}
