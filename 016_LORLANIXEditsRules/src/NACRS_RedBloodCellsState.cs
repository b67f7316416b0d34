/*
 * Checks field FK30903 by handing the whole Module to the fiscal-year rule set's red blood cells
 * method and including the one result it returns.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RedBloodCellsState : cState
    {
        #region Constructors 

        public NACRS_RedBloodCellsState(IModule module, bool externalOccurrence) : base(module, "FK30903", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This is the only state here that passes Module itself instead of individual fields
            // or settings.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RedBloodCells(Module);
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
