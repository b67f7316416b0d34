/*
 * Fills a detail occurrence's code type field FK2070410 from the database row for the deficiency
 * code held in FK2070408 of that same occurrence. Execute skips occurrence 0 and below, so only
 * one numbered detail row is touched per call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Data;

namespace LORLANIX.EditsRules
{
    public class DEF_DeficiencyCodeType : cFunction
    {
        public DEF_DeficiencyCodeType(IModule module) : base(module, "DEF_DeficiencyCodeTypeInfo")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetDeficiencyType(occurrenceNumber);
            }
        }
        private void SetDeficiencyType(int occurrenceNumber)
        {
            long DeficiencyCode = cCommonMethods.ParseLong(Module.Fields["FK2070408"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

            if (DeficiencyCode > 0)
            {
                using (DataSet ds = cGetDeficiencyCodeInformation.Execute(DeficiencyCode))
                {
                    // Only the first row's CodeType column is used; a null set or no rows leaves
                    // FK2070410 as it was.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        Module.Fields["FK2070410"].FieldElements[occurrenceNumber][eFieldValueKey.System] = ds.Tables[0].Rows[0]["CodeType"].ToString();
                    }
                }
            }
        }
    }
}
