/*
 * A collection of edits whose constructor includes none of its own.
 */
namespace LORLANIX.EditsRules;

public class CJRRH_AbstractRecordLink_Edits : cEdits
{
    public CJRRH_AbstractRecordLink_Edits ()
    {
    }
}
