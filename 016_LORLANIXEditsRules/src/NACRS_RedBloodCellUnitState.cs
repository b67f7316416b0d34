/*
 * Checks field FK30905 by calling the fiscal-year rule set's units method with the module ID and
 * the first entry of field FK30903, then including the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RedBloodCellUnitState : cState
    {
        #region Constructors 

        public NACRS_RedBloodCellUnitState(IModule module, bool externalOccurrence) : base(module, "FK30905", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK30903 is the key of the red blood cells state, and the typed and cross-matched
            // states read it too.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RedBloodCellsUnits(Module.ModuleElement.ModuleID, Module.Fields["FK30903"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
