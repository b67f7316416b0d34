/*
 * A collection of edits whose constructor includes none of its own.
 */
namespace LORLANIX.EditsRules;

public class CJRRH_AbstractDiagnosis_Edits : cEdits
{
    public CJRRH_AbstractDiagnosis_Edits ()
    {
    }
}
