/*
 * Defaults the chargeable and authorization-required fields from the request type chosen in
 * FK2080408, for positive occurrences only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    public class ROI_SetRequestTypeInformation : cFunction
    {
        public ROI_SetRequestTypeInformation(IModule module) : base(module, "ROI_RequestType")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetRequestType();
            }
        }

        private void SetRequestType()
        {
            // A parsed value of 0 or less skips the lookup and changes nothing.
            long lookupValue = cCommonMethods.ParseLong(Module.Fields["FK2080408"].FieldElements[1][eFieldValueKey.Validate]);
            if (lookupValue > 0)
            {
                DataSet ds = cGetRequestTypeInformation.Execute(lookupValue);
                using (ds)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        // Only an empty or "0" value is replaced, so a choice already made is
                        // kept. For example, FK2080409 holding "1" stays "1", while "0" or spaces
                        // take RequestChargeable from the first row.
                        if (Module.Fields["FK2080409"].FieldElements[1][eFieldValueKey.Validate] == "0" ||
                            Module.Fields["FK2080409"].FieldElements[1][eFieldValueKey.Validate].Trim() == "")
                        {
                            Module.Fields["FK2080409"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["RequestChargeable"].ToString();
                        }

                        // The same keep-unless-empty rule applies to FK2080508, filled from
                        // AuthorizationRequired. The two fields are decided independently.
                        if (Module.Fields["FK2080508"].FieldElements[1][eFieldValueKey.Validate] == "0" ||
                            Module.Fields["FK2080508"].FieldElements[1][eFieldValueKey.Validate].Trim() == "")
                        {
                            Module.Fields["FK2080508"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0]["AuthorizationRequired"].ToString();
                        }
                    }
                }
            }

        }
    }

}
