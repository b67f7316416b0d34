/*
 * Checks field FK22504 by passing stateResults and occurrenceNumber straight to MADE_StudyCode.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_StudyCode : cState
    {
        public MADE_SDS_StudyCode(IModule module, bool externalOccurrence) : base(module, "FK22504", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // StudyCode (FK = 22504)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads FieldEdits() of FK22503 rather than of its own key. With a null rule object,
            // ?. skips the call, so this state adds nothing.
            methods?.MADE_StudyCode(stateResults, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK22503"].FieldEdits());
        }
    }
}
