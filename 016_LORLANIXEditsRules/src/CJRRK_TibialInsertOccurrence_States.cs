/*
 * Empty state set for tibial insert occurrence; its parameterless constructor includes nothing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialInsertOccurrence_States : cStates
    {
        public CJRRK_TibialInsertOccurrence_States()
        {
        }
    }
}
