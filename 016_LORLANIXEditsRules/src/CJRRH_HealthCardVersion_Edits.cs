/*
 * Health card version group with no rules and no module.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_HealthCardVersion_Edits : cEdits
  {
    public CJRRH_HealthCardVersion_Edits() : base() { }
  }
}
