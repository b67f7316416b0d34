/*
 * Checks field FK20602 by passing the record's abstract type setting to MADE_AbstractType on a
 * MADE_StateMethodsBase object chosen from the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_AbstractType : cState
    {
        public MADE_SDS_AbstractType(IModule module, bool externalOccurrence) : base(module, "FK20602", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // AbstractType (FK = 20602)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the fiscal-year factory returns null, the ?. operator makes the argument null,
            // and that null is what reaches stateResults.Include.
            stateResults.Include(methods?.MADE_AbstractType(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType]));
        }
    }
}
