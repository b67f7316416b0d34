/*
 * Completion flag group; its parameterless constructor includes no rules.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_IsCompleted_Edits : cEdits
  {
    public CJRRH_IsCompleted_Edits() : base() { }
  }
}
