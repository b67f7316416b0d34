/*
 * Copies the header provider's status and resident flag into FK2070304 and FK2070305 from
 * cGetProviderInformation. It always uses occurrence 1; the triggering occurrence only has to be
 * positive.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_SetProviderStatus : cFunction
    {
        public DEF_SetProviderStatus(IModule module) : base(module, "DEF_SetDoctorStatus")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetProviderStatus();
            }
        }
        private void SetProviderStatus()
        {
            long providerIdValue = cCommonMethods.ParseLong(Module.Fields["FK2070302"].FieldElements[1][eFieldValueKey.System]);

            if (providerIdValue > 0)
            {
                using (System.Data.DataSet ds = cGetProviderInformation.Execute(providerIdValue))
                {
                    // Only the first row is read; a null or empty result leaves both fields with
                    // their previous values.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        Module.Fields["FK2070304"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["ProviderStatus"].ToString();
                        Module.Fields["FK2070305"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["ProviderResident"].ToString();
                    }
                }
            }
        }
    }
}
