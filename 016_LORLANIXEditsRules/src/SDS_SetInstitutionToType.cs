/*
 * Derives the institution-to type: it parses the record id held in FK20404's system value and
 * finds that row in the cached institutions table. The row's InstitutionType, as a string, then
 * goes into the same InstitutionToType record setting the DAD version writes and into FK20412's
 * system value, along with a description computed from that string.
 */
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class SDS_SetInstitutionToType : cFunction
    {
        public SDS_SetInstitutionToType(LORLANIX.ClassInterfaces.IModule module)
          : base(module, "SDS_SetInstTo_Type")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string institutionType = string.Empty;
            var edit = Module.Fields["FK20404"];
            int facilityNumberId = cCommonMethods.ParseInteger(edit.FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System]);
            // A parsed id that is zero or negative skips the lookup, and an id with no matching
            // row also leaves the type empty.
            if (facilityNumberId > 0)
            {
                var facilityNumber = CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(facilityNumberId);
                if (facilityNumber != null)
                {
                    institutionType = facilityNumber.InstitutionType.ToString();
                }
            }

            // All three targets are written even when the type is empty, so values left from an
            // earlier run are replaced and the setting and FK20412 stay in step.
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.InstitutionToType] = institutionType;
            Module.Fields["FK20412"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = institutionType;
            Module.Fields["FK20412"].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.Description] =
                cGetCIHIInstitutionTypeDesc.Execute(institutionType);
        }
    }
}
