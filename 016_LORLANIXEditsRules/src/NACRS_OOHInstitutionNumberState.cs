/*
 * Checks field FK30815 one occurrence at a time from every value of field FK30814. The fiscal-year
 * rule set adds its own results to stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_OOHInstitutionNumberState : cState
    {
        #region Constructors 

        public NACRS_OOHInstitutionNumberState(IModule module, bool externalOccurrence) : base(module, "FK30815", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // No record settings or module ID are passed, only the occurrence and FK30814's
            // values.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_OOHInstitutionNumber(stateResults, occurrenceNumber, Module.Fields["FK30814"].FieldEdits());
        }

        #endregion 
    }
}
