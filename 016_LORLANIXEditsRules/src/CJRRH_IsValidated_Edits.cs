/*
 * Validation flag group with no rules and no module argument.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_IsValidated_Edits : cEdits
  {
    public CJRRH_IsValidated_Edits() : base() { }
  }
}
