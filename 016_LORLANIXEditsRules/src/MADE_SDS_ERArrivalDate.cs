/*
 * Checks field FK20604 from the abstract type, FieldEdit(1) of FK20306 and of FK20014, and the
 * record's ERArrivalTime setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_ERArrivalDate : cState
    {
        public MADE_SDS_ERArrivalDate(IModule module, bool externalOccurrence) : base(module, "FK20604", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // ---------------------------
            // ERArrivalDate (FK = 20604)
            // ---------------------------
            MADE_StateMethodsBase methods = MADE_SDS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // These arguments are identical to those in MADE_SDS_ERArrivalTime and only the method
            // called differs, so the date check also sees the time setting.
            stateResults.Include(methods?.MADE_ERArrivalDate(Module.ModuleElement.RecordElement[eRecordSettingKey.AbstractType], Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ERArrivalTime]));
        }
    }
}
