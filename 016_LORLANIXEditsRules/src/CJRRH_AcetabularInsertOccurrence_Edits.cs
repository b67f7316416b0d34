using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  /// <summary>
  /// Acetabular insert occurrence group; the constructor includes no rules at all.
  /// </summary>
  public class CJRRH_AcetabularInsertOccurrence_Edits : cEdits
  {
    public CJRRH_AcetabularInsertOccurrence_Edits(IModule module) : base()
    {
    }
  }
}
