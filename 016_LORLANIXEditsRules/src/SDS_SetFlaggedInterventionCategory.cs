/*
 * For a positive occurrence, sets FK21329 at that occurrence to the category returned by
 * cGetFlaggedInterventionCategory.Execute, converted to text.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_SetFlaggedInterventionCategory : cFunction
    {
        public SDS_SetFlaggedInterventionCategory(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_SetFlaggedInterventionCategory")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // The lookup takes the record's fiscal year, the lookup ID of FK21329, and the
                // system values of FK21309, FK21311, FK21312 and FK21313 at the same occurrence,
                // so each occurrence is categorised from its own values.
                this.Module.Fields["FK21329"].FieldElements[occurrenceNumber][LORLANIX.ClassInterfaces.eFieldValueKey.System] = cGetFlaggedInterventionCategory.Execute(this.Module.ModuleElement.RecordElement.FiscalYear, this.Module.Fields["FK21329"].FieldDetail.LookUpID, this.Module.Fields["FK21309"].FieldElements[occurrenceNumber][LORLANIX.ClassInterfaces.eFieldValueKey.System], this.Module.Fields["FK21311"].FieldElements[occurrenceNumber][LORLANIX.ClassInterfaces.eFieldValueKey.System], this.Module.Fields["FK21312"].FieldElements[occurrenceNumber][LORLANIX.ClassInterfaces.eFieldValueKey.System], this.Module.Fields["FK21313"].FieldElements[occurrenceNumber][LORLANIX.ClassInterfaces.eFieldValueKey.System]).ToString();
            }
        }
    }
}
