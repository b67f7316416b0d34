/*
 * Runs the J4all state check with only the module ID. Its key, FK201462, is the field whose
 * FieldEdit(1) value the J4a to J4d rules pass to their own checks.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Accidents_J4all : cState
    {
        public CCRS_Accidents_J4all(IModule module, bool externalOccurrence) : base(module, "FK201462", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Accidents_J4all(Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);
        }
    }
}
