/*
 * Builds a cEdits set from three SDS_GlasgowComaScale rules, each created with the constructor's
 * module and false. SDS_GlasgowComaScale_13_09_16 is also created by SDS_AdmitDate_Edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_GlasgowComaScale_Edits: cEdits
  {
    public SDS_GlasgowComaScale_Edits(IModule module)
    {
      Include(new SDS_GlasgowComaScale_13_09_05_A(module, false));
      Include(new SDS_GlasgowComaScale_13_09_16(module,false));
      Include(new SDS_GlasgowComaScale_13_09_05_B(module,false));
      }
  }
}
