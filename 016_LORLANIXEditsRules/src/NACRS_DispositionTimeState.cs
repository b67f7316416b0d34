/*
 * Checks field FK30306 by giving only the first entry of field FK30305 to the fiscal-year rule
 * set's disposition-time method and including the result.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DispositionTimeState : cState
    {
        #region Constructors 

        public NACRS_DispositionTimeState(IModule module, bool externalOccurrence) : base(module, "FK30306", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Neither the module ID nor any record setting is passed; FK30305 is the only input.
            IStateResult stateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DispositionTime(Module.Fields["FK30305"].FieldEdit(1));
            stateResults.Include(stateResult);
        }

        #endregion 
    }
}
