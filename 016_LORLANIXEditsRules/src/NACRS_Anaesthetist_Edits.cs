/*
 * Defines a rule set whose constructor takes no module and whose own body adds no rules.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_Anaesthetist_Edits : cEdits
    {
        public NACRS_Anaesthetist_Edits()
        {

        }
    }
}
