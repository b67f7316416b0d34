/*
 * Checks field FK30904 by passing only the first entry of field FK30903 to the fiscal-year rule
 * set's typed method and including the returned result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RedBloodCellsTypedState : cState
    {
        #region Constructors 

        public NACRS_RedBloodCellsTypedState(IModule module, bool externalOccurrence) : base(module, "FK30904", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This is the same single input the cross-matched state uses, sent to a different rule
            // method.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RedBloodCellsTyped(Module.Fields["FK30903"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
