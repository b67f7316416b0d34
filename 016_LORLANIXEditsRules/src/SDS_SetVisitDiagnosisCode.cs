/*
 * For occurrence 1 or below, copies the system value of the first FK21104 element into FK29999.
 * Higher occurrences leave FK29999 as it is.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_SetVisitDiagnosisCode : cFunction
    {
        public SDS_SetVisitDiagnosisCode(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetVisitDiagnosis")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber <= 1)
            {
                this.Module.Fields["FK29999"].FieldElements[1][eFieldValueKey.System] = this.Module.Fields["FK21104"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
}
