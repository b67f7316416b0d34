/*
 * Checks field FK22303 with a method that receives stateResults itself, instead of returning a
 * value for Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DateDesignatedALC : cState
    {
        public MADE_SDS_DateDesignatedALC(IModule module, bool externalOccurrence) : base(module, "FK22303", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // DateDesignatedALC (FK = 22303)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Unlike most states here, this one forwards occurrenceNumber, along with the abstract
            // type, FieldEdit(1) of FK20305 and FieldEdits() of FK22303, the state's own field. If
            // the factory returns null, ?. skips the call and nothing is added.
            methods?.MADE_DateDesignatedALC(stateResults,occurrenceNumber,Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType],Module.Fields["FK20305"].FieldEdit(1),Module.Fields["FK22303"].FieldEdits());
        }
    }
}
