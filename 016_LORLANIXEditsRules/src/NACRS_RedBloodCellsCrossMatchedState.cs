/*
 * Checks field FK30906 by giving only the first entry of field FK30903 to the fiscal-year rule
 * set's cross-match method and including the single result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RedBloodCellsCrossMatchedState : cState
    {
        #region Constructors 

        public NACRS_RedBloodCellsCrossMatchedState(IModule module, bool externalOccurrence) : base(module, "FK30906", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Unlike the units state, the module ID is not passed here.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RedBloodCellsCrossMatched(Module.Fields["FK30903"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
