/*
 * State rule that, on each validation, gets the FK2040306 result from the fiscal-year state
 * methods, which keeps that field disabled; no field values are read.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_CurrentTransactionType : cState
    {
        public VOL_CurrentTransactionType(IModule module, bool externalOccurrence)
            : base(module, "FK2040303", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is ignored, and the result always names occurrence 1.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VOL_CurrentTransactionType());
        }
    }

    public class VOL_CurrentTransactionType_States : cStates
    {
        public VOL_CurrentTransactionType_States(IModule module)
        {
            Include(new VOL_CurrentTransactionType(module, false));
        }
    }
}
