/*
 * For a positive occurrence, looks up a diagnosis code for the SNOMED value in FK21108 as of the
 * record's search date. The code is written to the validate value of FK21104 when it differs from
 * the current code.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_SetDiagnosisCodeBySNOMED : cFunction
    {
        public SDS_SetDiagnosisCodeBySNOMED(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetDiagnosisCodeBySNOMED")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // The SNOMED value and the existing code are both read as validate values and
                // parsed with ParseLong before the lookup and the comparison.
                long lngDiagnosisCode = cGetDiagnosisCodeBySNOMED.Execute(cCommonMethods.ParseLong(this.Module.Fields["FK21108"].FieldElements[1][eFieldValueKey.Validate]), this.Module.ModuleElement.RecordElement.SearchDate, false);

                if (lngDiagnosisCode != cCommonMethods.ParseLong(this.Module.Fields["FK21104"].FieldElements[1][eFieldValueKey.Validate]))
                {
                    this.Module.Fields["FK21104"].FieldElements[occurrenceNumber][eFieldValueKey.Validate] = lngDiagnosisCode.ToString();
                }
            }
        }
    }
}
