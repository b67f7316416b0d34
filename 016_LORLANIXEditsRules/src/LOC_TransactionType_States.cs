/*
 * Holds a single non-external LOC_TransactionType state for the given module.
 */
namespace LORLANIX.EditsRules
{
    public class LOC_TransactionType_States : cStates
    {
        public LOC_TransactionType_States(ClassInterfaces.IModule module)
        {
            Include(new LOC_TransactionType(module, false));
        }
    }
}
