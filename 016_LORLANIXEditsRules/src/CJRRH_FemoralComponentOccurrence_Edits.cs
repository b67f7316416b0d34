using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class CJRRH_FemoralComponentOccurrence_Edits : cEdits
  {
    /// <summary>
    /// Femoral component occurrence group; the constructor includes no rules at all.
    /// </summary>
    public CJRRH_FemoralComponentOccurrence_Edits(IModule module) : base()
    {
    }
  }
}
