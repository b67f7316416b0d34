/*
 * Cement name-other group; the constructor body includes no rules at all.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_CementDetailNameOther_Edits : cEdits
  {
    public CJRRH_CementDetailNameOther_Edits(IModule module) : base()
    {

    }
  }
}
