/*
 * Empty edits group: the parameterless constructor only runs the base constructor.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_AbstractAdmissionDate_Edits : cEdits
  {
    public CJRRH_AbstractAdmissionDate_Edits() : base() { }
  }

}
