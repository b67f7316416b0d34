/*
 * Runs the J1m state check with the module ID and the FieldEdit(1) value of field FK201403.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_ProblemConditions_J1m : cState
    {
        public CCRS_ProblemConditions_J1m(IModule module, bool externalOccurrence) : base(module, "FK201416", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The method set is picked by the record's FiscalYear, and a null method set gives a
            // null stateResult.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1m(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
            stateResults.Include(stateResult);
        }
    }
}
