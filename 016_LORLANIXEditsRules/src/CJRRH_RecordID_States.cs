/*
 * Includes one CJRRH_RecordIDState, created with the given module and externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_RecordID_States : cStates
    {
        public CJRRH_RecordID_States(
            IModule module)
        {
            Include(
                new CJRRH_RecordIDState(
                    module,
                    false));
        }
    }
}
