/*
 * Copies the selected requester's address, billing address, phone details, type and request cost
 * level into the request, for positive occurrences only. The requester is identified by the System
 * value of FK2080302, and each value is written to the System value of its target field.
 */
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class ROI_SetRequesterInformation : cFunction
    {
        public ROI_SetRequesterInformation(IModule module) : base(module, "ROI_RequesterInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                RequesterInformation();
            }
        }

        private void RequesterInformation()
        {
            // A parsed value of 0 or less skips the lookup and leaves all fifteen target fields
            // untouched.
            long lookupValue = cCommonMethods.ParseLong(Module.Fields["FK2080302"].FieldElements[1][eFieldValueKey.System]);
            if (lookupValue > 0)
            {
                DataSet ds = cGetRequesterInformation.Execute(lookupValue);
                using (ds)
                {
                    // Only the first row is read, by column name. When a row exists every target
                    // is overwritten, even with empty text, and when none exists nothing changes.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // The mailing address goes to FK2080304 to FK2080308 in the order address,
                        // postal code, city, province, country. The billing block below repeats
                        // that order in FK2080309 to FK2080313.
                        Module.Fields["FK2080304"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterAddress"].ToString();
                        Module.Fields["FK2080305"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterPostalCode"].ToString();
                        Module.Fields["FK2080306"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterCity"].ToString();
                        Module.Fields["FK2080307"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterProvince"].ToString();
                        Module.Fields["FK2080308"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterCountry"].ToString();

                        Module.Fields["FK2080309"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterBillingAddress"].ToString();
                        Module.Fields["FK2080310"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterBillingPostalCode"].ToString();
                        Module.Fields["FK2080311"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterBillingCity"].ToString();
                        Module.Fields["FK2080312"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterBillingProvince"].ToString();
                        Module.Fields["FK2080313"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterBillingCountry"].ToString();

                        // Phone, extension, fax and requester type go to FK2080314 to FK2080317.
                        Module.Fields["FK2080314"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterPhone"].ToString();
                        Module.Fields["FK2080315"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterPhoneExt"].ToString();
                        Module.Fields["FK2080316"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterFax"].ToString();
                        Module.Fields["FK2080317"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequesterType"].ToString();

                        // The cost level goes to FK2080412, outside the FK20803xx block the other
                        // requester values use.
                        Module.Fields["FK2080412"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RequestCostLevel"].ToString();
                    }
                }
            }

        }
    }
}
