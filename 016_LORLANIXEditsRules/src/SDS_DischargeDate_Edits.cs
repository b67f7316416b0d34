/*
 * Builds a cEdits set by creating rule objects with the constructor's module and a boolean, then
 * passing each to the inherited Include in the order written. Only the four episode start and end
 * date rules get true.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_DischargeDate_Edits: cEdits
  {
    public SDS_DischargeDate_Edits(IModule module)
    {
      Include(new SDS_TotalLengthOfStay_02_02_58(module,false));
      Include(new SDS_TotalLengthOfStay_02_02_59(module,false));
      Include(new SDS_TransferDays_02_02_55(module, false));
      Include(new SDS_DatePatientLeftED_04_13_19_B(module,false));
      Include(new SDS_DatePatientLeftED_04_13_17_B(module,false));
      Include(new SDS_DischargeDate_05_01_01(module,false));
      Include(new SDS_DischargeDate_05_01_52(module,false));
      Include(new SDS_DischargeDate_05_01_05(module, false));
      Include(new SDS_DischargeTime_05_02_51(module, false));
      Include(new SDS_TransferServices_10_02_78(module, false));
      // True is passed for these four episode-date rules and for no other rule in this set.
      Include(new SDS_EpisodeStartDate_11_01_19_B(module, true));
      Include(new SDS_EpisodeStartDate_11_01_17_B(module, true));
      Include(new SDS_EpisodeEndDate_11_18_19_A(module, true));
      Include(new SDS_EpisodeEndDate_11_18_17_B(module, true));
      Include(new SDS_GestationalAge_18_06_51_B(module, false));
      Include(new SDS_TotalLengthOfStay_02_02_60(module, false));
      Include(new SDS_DischargeDisposition_05_05_05_G(module,false));
      // SDS_CheckDateBatch is included last and appears in no other set here.
      Include(new SDS_CheckDateBatch(module, false));
    }
  }
}
