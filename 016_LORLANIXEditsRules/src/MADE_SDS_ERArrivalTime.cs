/*
 * Checks field FK20605 through MADE_ERArrivalTime on the rule object chosen by the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ERArrivalTime : cState
    {
        public MADE_SDS_ERArrivalTime(IModule module, bool externalOccurrence) : base(module, "FK20605", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // ERArrivalTime (FK = 20605)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads the ERArrivalTime value from the record settings rather than from a field,
            // alongside FieldEdit(1) of FK20306 and FK20014. A null rule object sends null to
            // Include.
            stateResults.Include(methods?.MADE_ERArrivalTime(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ERArrivalTime]));
        }
    }
}
