/*
 * Builds a cEdits set by creating rule objects with the constructor's module and a boolean, then
 * passing each to the inherited Include in order. Only SDS_InterventionPreAdmitFlag_11_20_05_F
 * gets true; the others get false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_AdmitTime_Edits: cEdits
  {
    public SDS_AdmitTime_Edits(IModule module)
    {
      Include(new SDS_AdmissionTime_04_02_16(module, false));
      Include(new SDS_AdmissionTime_04_02_05(module, false));
      Include(new SDS_DatePatientLeftED_04_13_17_A(module, false));
      Include(new SDS_WaitTimeInED_04_15_54(module, false));
      Include(new SDS_WaitTimeInED_04_15_55(module, false));
      Include(new SDS_DischargeDate_05_01_05(module, false));
      Include(new SDS_DischargeTime_05_02_51(module, false));
      // This rule gets false here, while SDS_AdmitDate_Edits creates it with true.
      Include(new SDS_EpisodeStartDate_11_01_17_A(module,false));
      Include(new SDS_InterventionPreAdmitFlag_11_20_05_F(module, true));
      Include(new SDS_ProjectFields_16_13_05_A(module, false));
      Include(new SDS_ProjectFields_16_13_05_B(module, false));

    }
  }
}
