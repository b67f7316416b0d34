/*
 * Empty edits group whose parameterless constructor includes no rules at all.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_AbstractAdmissionTime_Edits : cEdits
  {
    public CJRRH_AbstractAdmissionTime_Edits() : base() { }
  }

}
