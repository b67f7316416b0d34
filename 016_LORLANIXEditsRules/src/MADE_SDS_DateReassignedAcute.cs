/*
 * Checks field FK22304 by handing stateResults and occurrenceNumber directly to
 * MADE_DateReassignedAcute.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DateReassignedAcute : cState
    {
        public MADE_SDS_DateReassignedAcute(IModule module, bool externalOccurrence) : base(module, "FK22304", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // DateReassignedAcute (FK = 22304)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Mirrors MADE_SDS_DateDesignatedALC: it passes the same FK20305 argument plus
            // FieldEdits() of its own field FK22304. A null rule object means the call is skipped
            // and stateResults is left untouched.
            methods?.MADE_DateReassignedAcute(stateResults,occurrenceNumber,Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType],Module.Fields["FK20305"].FieldEdit(1),Module.Fields["FK22304"].FieldEdits());
        }
    }
}
