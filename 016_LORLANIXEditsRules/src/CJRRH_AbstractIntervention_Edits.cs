/*
 * A collection of edits; its empty constructor includes no edits here.
 */
namespace LORLANIX.EditsRules;

public class CJRRH_AbstractIntervention_Edits : cEdits
{
    public CJRRH_AbstractIntervention_Edits ()
    {
    }
}
