/*
 * Fills the contact name, e-mail, extension, fax and phone fields from the contact chosen in
 * FK2080502, for positive occurrences only.
 */
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ROI_SetContactInformation : cFunction
    {
        public ROI_SetContactInformation(IModule module) : base(module, "ROI_ContactInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                ContactInformation();
            }
        }

        private void ContactInformation()
        {
            // Reads the Validate value. A parsed value of 0 or less skips the lookup and leaves
            // the contact fields as they were.
            long lookupValue = cCommonMethods.ParseLong(Module.Fields["FK2080502"].FieldElements[1][eFieldValueKey.Validate]);
            if (lookupValue > 0)
            {
                DataSet ds = cGetContactInformation.Execute(lookupValue);
                using (ds)
                {
                    // Only the first row is used. With no rows nothing is written, so earlier
                    // contact details are not cleared.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // Columns are read by name, so the query must return ContactName,
                        // ContactEMail, ContactExtention, ContactFax and ContactPhone with exactly
                        // these spellings. Each field is overwritten unconditionally.
                        Module.Fields["FK2080503"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["ContactName"].ToString();
                        Module.Fields["FK2080504"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["ContactEMail"].ToString();
                        Module.Fields["FK2080506"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["ContactExtention"].ToString();
                        Module.Fields["FK2080507"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["ContactFax"].ToString();
                        Module.Fields["FK2080505"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["ContactPhone"].ToString();
                    }
                }
            }
        }

    }
}
