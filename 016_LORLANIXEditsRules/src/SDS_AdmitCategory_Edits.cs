/*
 * Builds a cEdits set by creating rule objects and handing each one to the inherited Include, in
 * the order written. Every rule gets the same IModule passed to the constructor, plus a boolean
 * second argument. The class declares no fields, so the constructor only assembles rules. Several
 * rule classes here are also built by other edit sets; each `new` makes a separate object, so a
 * rule listed in two sets exists twice.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_AdmitCategory_Edits: cEdits
  {
    public SDS_AdmitCategory_Edits(IModule module)
    {
      // SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C is also created in
      // SDS_EntryCode_Edits and SDS_MaternalNewbornChart_Edits, each time as a new instance.
      Include(new SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(module, false));
      Include(new SDS_HealthCareNumber_03_01_05_D(module, false));
      Include(new SDS_HealthCareNumber_AdmitCategory(module, false));
      Include(new SDS_ResponsibilityForPayment_03_06_16(module, false));
      Include(new SDS_ResponsibilityForPayment_03_06_05_D(module, false));
      // SDS_AdmissionCategory_04_05_51 is also built in SDS_ReAdmitCode_Edits, and
      // SDS_AdmissionCategory_04_05_52 in SDS_AdmitDate_Edits.
      Include(new SDS_AdmissionCategory_04_05_51(module,false));
      Include(new SDS_AdmissionCategory_04_05_16(module,false));
      Include(new SDS_AdmissionCategory_04_05_05_A(module,false));
      Include(new SDS_AdmissionCategory_04_05_05_B(module,false));
      Include(new SDS_AdmissionCategory_S(module,false));
      Include(new SDS_AdmissionCategory_N(module,false));
      Include(new SDS_AdmissionCategory_04_05_52(module,false));
      Include(new SDS_AdmissionCategory_04_05_05_C(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_B(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_C(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_D(module,false));
      Include(new SDS_MainPatientService_07_01_05_B(module, false));
      Include(new SDS_MainPatientService_07_01_05_C(module, false));
      // The boolean is true only for the seven rules from here to SDS_DiagnosisType_10_04_05_D.
      // Every other rule in this set gets false, so take care when moving a line across that
      // boundary.
      Include(new SDS_MainDiagnosisCode_10_02_53(module, true));
      Include(new SDS_MainDiagnosisCode_10_02_85(module, true));
      Include(new SDS_DiagnosisCode_10_02_54(module, true));
      Include(new SDS_DiagnosisCode_10_02_87(module, true));
      Include(new SDS_DiagnosisType_10_04_05_C(module, true));
      Include(new SDS_DiagnosisType_10_02_59(module, true));
      Include(new SDS_DiagnosisType_10_04_05_D(module, true));
      Include(new SDS_BloodArea_17_00_51(module, false));
      Include(new SDS_ON_RegisterNumber_01_10_16(module, false));
      Include(new SDS_ON_MainPatient_Service_07_01_56(module, false));
      Include(new SDS_TransfusionIndicator_17_01_16(module, false));
      // These ten pregnancy-history rules, from SDS_PreviousTermDeliveries_18_01_10_D to
      // SDS_GestationalAge_18_06_05_G, appear in the same order and with the same false flag in
      // SDS_EntryCode_Edits. A change to one list does not carry over to the other.
      Include(new SDS_PreviousTermDeliveries_18_01_10_D(module, false));
      Include(new SDS_PreviousPreTermDeliveries_18_02_10_D(module, false));
      Include(new SDS_PreviousSpontaneousAbortions_18_03_10_D(module, false));
      Include(new SDS_PreviousTherapeuticAbortions_18_04_10_D(module, false));
      Include(new SDS_PreviousLiveBirths_18_05_10_E(module, false));
      Include(new SDS_GestationalAge_18_06_05_F(module, false));
      Include(new SDS_DeliveryTime_18_07_10_F(module, false));
      Include(new SDS_DateOfMenses_18_08_10_E(module, false));
      Include(new SDS_Breastfeeding_18_09_10_E(module, false));
      // The _G gestational-age rule is placed last, after the breastfeeding rule, not next to the
      // _F variant at the top of this block.
      Include(new SDS_GestationalAge_18_06_05_G(module, false));
    }
  }
}
