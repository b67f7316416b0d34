/*
 * Checks field FK22004 through MADE_NumberPrenatalVisits_old on the rule object picked by fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_NumberPrenatalVisits_old : cState
    {
        public MADE_SDS_NumberPrenatalVisits_old(IModule module, bool externalOccurrence) : base(module, "FK22004", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // NumberPrenatalVisits_old (FK = 22004)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Its inputs match those of MADE_SDS_NumberPrenatalVisits, which covers FK22005; the
            // two classes exist side by side and each calls its own method.
            stateResults.Include(methods?.MADE_NumberPrenatalVisits_old(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20903"].FieldEdits()));
        }
    }
}
