/*
 * Builds a cEdits set by creating rule objects with the constructor's module and a boolean, then
 * passing each to the inherited Include in order. True goes to the diagnosis rules,
 * SDS_ProjectField12_16_12_05_B and SDS_MB_DischargeDisposition_05_05_05; the others get false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_DischargeDisposition_Edits: cEdits
  {
    public SDS_DischargeDisposition_Edits(IModule module)
    {
      Include(new SDS_InstitutionTo_05_04_51(module,false));
      Include(new SDS_DischargeDisposition_Stillbirth(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_A(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_B(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_C(module,false));
      Include(new SDS_DischargeDisposition_05_05_05_D(module,false));
      // The three diagnosis rules here are passed true.
      Include(new SDS_DiagnosisPrefix_10_01_52(module, true));
      Include(new SDS_DiagnosisCode_10_02_63(module, true));
      Include(new SDS_SecondDiagnosisCode_10_02_60(module, true));
      Include(new SDS_DeathInOR_11_16_51(module, false));
      Include(new SDS_MentalHealthDischargeAWOL_15_05_05_A(module, false));
      Include(new SDS_MentalHealthDischargeAWOL_15_05_05_B(module, false));
      Include(new SDS_MentalHealthSuicide_15_06_05_A(module, false));
      Include(new SDS_MentalHealthSuicide_15_06_05_B(module, false));
      Include(new SDS_MentalHealthReferredTo_15_08_05_B(module, false));
      // Both of these rules get true, unlike the mental-health rules above them.
      Include(new SDS_ProjectField12_16_12_05_B(module, true));
      Include(new SDS_MB_DischargeDisposition_05_05_05(module, true));
      // The SDS_InstitutionTo_05_04_05 C, D and E rules are also created in
      // SDS_InstitutionTo_Edits, each as a separate instance.
      Include(new SDS_InstitutionTo_05_04_05_C(module, false));
      Include(new SDS_InstitutionTo_05_04_05_D(module, false));
      Include(new SDS_InstitutionTo_05_04_05_E(module, false));
    }
  }
}
