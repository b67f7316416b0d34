/*
 * Checks field FK30806 one occurrence at a time, passing the results collection, the occurrence
 * number and every value of that same field to the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCodeState : cState
    {
        #region Constructors 

        public NACRS_InterventionCodeState(IModule module, bool externalOccurrence) : base(module, "FK30806", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The key given to cState and the field read here are both FK30806. Most of the
            // intervention states also read this field.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionCode(stateResults, occurrenceNumber, Module.Fields["FK30806"].FieldEdits());
        }

        #endregion 
    }
}
