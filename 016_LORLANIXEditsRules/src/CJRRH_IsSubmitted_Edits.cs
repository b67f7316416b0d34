/*
 * Submission flag group whose constructor adds no rules at all.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_IsSubmitted_Edits : cEdits
  {
    public CJRRH_IsSubmitted_Edits() : base() { }
  }
}
