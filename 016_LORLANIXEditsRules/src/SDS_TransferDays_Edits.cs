/*
 * Builds a cEdits set from four transfer rules, each created with the constructor's module and
 * false. SDS_TransferDays_02_02_55 is also built by the admit-date and discharge-date sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_TransferDays_Edits: cEdits
  {
    public SDS_TransferDays_Edits(IModule module)
    {
      Include(new SDS_TransferDays_02_02_55(module,false));
      Include(new SDS_TransferService_08_01_16(module,false));
      Include(new SDS_TransferDays_08_03_16(module,false));
      Include(new SDS_TransferDays_08_03_06(module,false));
      }
  }
}
