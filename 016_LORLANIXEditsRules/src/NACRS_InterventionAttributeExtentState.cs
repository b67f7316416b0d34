/*
 * Checks field FK30810 one occurrence at a time. The fiscal-year rule set gets the results
 * collection, the occurrence number, the record's search date as text and every value of field
 * FK30806, and it records the results itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionAttributeExtentState : cState
    {
        #region Constructors 

        public NACRS_InterventionAttributeExtentState(IModule module, bool externalOccurrence) : base(module, "FK30810", externalOccurrence)
        {
        }

        #endregion 

        #region Methods 

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The format "yyyy/MM/dd" gives, for example, 2021/03/05 for 5 March 2021, but only
            // when the current culture's date separator is '/'.
            NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InterventionAttributeExtent(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), Module.Fields["FK30806"].FieldEdits());
        }

        #endregion 
    }
}
