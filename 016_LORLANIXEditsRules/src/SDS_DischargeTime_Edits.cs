/*
 * Builds a cEdits set by creating rule objects with the constructor's module and a boolean, then
 * passing each to the inherited Include in order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_DischargeTime_Edits: cEdits
  {
    public SDS_DischargeTime_Edits(IModule module)
    {
      Include(new SDS_DatePatientLeftED_04_13_17_B(module,false));
      Include(new SDS_DischargeDate_05_01_05(module,false));
      Include(new SDS_DischargeTime_05_02_16(module,false));
      Include(new SDS_DischargeTime_05_02_05(module,false));
      Include(new SDS_DischargeTime_05_02_51(module, false));
      // Only these two episode-date rules get true in this set.
      Include(new SDS_EpisodeStartDate_11_01_17_B(module, true));
      Include(new SDS_EpisodeEndDate_11_18_17_B(module, true));
      // The identity and group rules are added last, with false.
      Include(new SDS_IndigenousIdentity_03_31_05A(module, false));
      Include(new SDS_RacializedGroups_03_32_05A(module, false));
      }
  }
}
