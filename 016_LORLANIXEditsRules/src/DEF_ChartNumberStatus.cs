/*
 * Builds the states tied to FK2070202 from the state methods for the record's fiscal year. These
 * are the chart number's enabled flag plus last name, first name and birth date, the last three
 * derived from FK2070202's first edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_ChartNumberStatus : cState
    {
        public DEF_ChartNumberStatus(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK2070202", externalOccurrence) {  }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            DEF_StateMethodsBase stateMethodsBase = DEF_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            eFieldEnabled isEnabled = eFieldEnabled.Disable;
            // The chart number is enabled only while the record is new or FK2070202's System value
            // parses to 0; any other value leaves it disabled.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Common.cCommonMethods.ParseLong(Module.Fields["FK2070202"].FieldEdit(1).SystemValue) == 0)
            {
                isEnabled = eFieldEnabled.Enable;
            }
            stateResults.Include(stateMethodsBase?.DEF_ChartNumber(isEnabled));
            stateResults.Include(stateMethodsBase?.DEF_LastName(Module.Fields["FK2070202"].FieldEdit(1)));
            stateResults.Include(stateMethodsBase?.DEF_FirstName(Module.Fields["FK2070202"].FieldEdit(1)));
            stateResults.Include(stateMethodsBase?.DEF_BirthDate(Module.Fields["FK2070202"].FieldEdit(1)));
        }
    }
}
