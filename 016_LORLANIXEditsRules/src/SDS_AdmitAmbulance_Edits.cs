/*
 * Builds a cEdits set from two SDS_AdmitByAmbulance rules, each created with the constructor's
 * module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// SDS_AdmitByAmbulance_04_07_51 is also built by SDS_EntryCode_Edits, which makes its own
  /// separate instance.
  /// </summary>
  public class SDS_AdmitAmbulance_Edits: cEdits
  {
    public SDS_AdmitAmbulance_Edits(IModule module)
    {
      Include(new SDS_AdmitByAmbulance_04_07_05(module, false));
      Include(new SDS_AdmitByAmbulance_04_07_51(module, false));
    }
  }
}
