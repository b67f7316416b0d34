/*
 * Checks field FK20603 from the abstract type setting and FieldEdit(1) of field FK20108.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DeclarationNumber : cState
    {
        public MADE_SDS_DeclarationNumber(IModule module, bool externalOccurrence) : base(module, "FK20603", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // DeclarationNumber (FK = 20603)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FieldEdit is given the constant 1, so the check sees the same FK20108 argument
            // whatever occurrenceNumber is; its result, or null, goes to stateResults.Include.
            stateResults.Include(methods?.MADE_DeclarationNumber(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20108"].FieldEdit(1)));
        }
    }
}
