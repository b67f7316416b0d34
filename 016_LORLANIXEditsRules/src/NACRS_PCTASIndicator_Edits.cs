/*
 * Declares a group with no edits. Its constructor takes no module and includes nothing.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_PCTASIndicator_Edits : cEdits
    {
        public NACRS_PCTASIndicator_Edits()
        {
        }
    }
}
