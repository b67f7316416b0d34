/*
 * Runs the Glasgow Coma Scale rule. The fiscal-year method set receives the RecordLabrd setting
 * plus the DiagnosisCode and DiagnosisType edits, and its return value is added through
 * stateResults.Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_GlasgowComaScale : cState //DAD193
    {
        public DAD_GlasgowComaScale(IModule module,
            bool externalOccurrence)
            : base(module, "FK10504", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Include receives null when the factory returns null for the fiscal year.
            stateResults.Include(
                stateMethods?.DAD_GlasgowComaScale(
                    Module.ModuleElement.RecordElement[eRecordSettingKey.RecordLabrd],
                    Module.Fields[FieldKeysDAD.DiagnosisCode].FieldEdits(),
                    Module.Fields[FieldKeysDAD.DiagnosisType].FieldEdits()));
        }
    }
}
