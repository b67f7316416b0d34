/*
 * Correction flag group, built empty by a parameterless constructor.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_IsCorrected_Edits : cEdits
  {
    public CJRRH_IsCorrected_Edits() : base() { }
  }
}
