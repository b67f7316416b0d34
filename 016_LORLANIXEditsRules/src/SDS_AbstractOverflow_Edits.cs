/*
 * Builds a cEdits set holding a single rule, SDS_AbstractOverflow_07_04_06, created with the
 * constructor's module and false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class SDS_AbstractOverflow_Edits: cEdits
  {
    public SDS_AbstractOverflow_Edits(IModule module)
    {
      Include(new SDS_AbstractOverflow_07_04_06(module, false));
    }
  }
}
