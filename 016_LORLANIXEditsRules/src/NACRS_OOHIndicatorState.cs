/*
 * Checks field FK30814 one occurrence at a time by passing the results collection, the occurrence
 * number and every FK30806 value to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_OOHIndicatorState : cState
    {
        #region Constructors 

        public NACRS_OOHIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK30814", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30814 is in turn the only field the institution-number state reads.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_OOHIndicator(stateResults, occurrenceNumber, Module.Fields["FK30806"].FieldEdits());
        }

        #endregion 
    }
}
