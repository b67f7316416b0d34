/*
 * State rule registered under FK2040204 but driven by FK2040203. It passes FK2040203's first
 * occurrence to the fiscal-year state methods, which enable FK2040204 only when that value is 'Y'.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_MircoFilmNumber : cState
    {
        public VOL_MircoFilmNumber(IModule module, bool externalOccurrence)
            : base(module, "FK2040204", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            VOL_StateMethodsBase stateMethods = VOL_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The input is read from FK2040203, not from the key given to the base constructor.
            stateResults.Include(stateMethods?.VOL_MircoFilmNumber(Module.Fields["FK2040203"].FieldEdit(1)));
        }
    }

    public class VOL_ContainsMicrofilm_States : cStates
    {
        public VOL_ContainsMicrofilm_States(IModule module)
        {
            Include(new VOL_MircoFilmNumber(module, false));
        }
    }
}
