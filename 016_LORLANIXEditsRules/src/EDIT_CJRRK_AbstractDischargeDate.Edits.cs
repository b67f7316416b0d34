/*
 * Registers no edits; the constructor has no module and includes nothing.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_AbstractDischargeDate_Edits : cEdits
    {
        public CJRRK_AbstractDischargeDate_Edits()
        {
        }
    }
}
