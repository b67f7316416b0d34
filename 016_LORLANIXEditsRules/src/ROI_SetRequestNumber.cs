/*
 * Assigns a request number to FK2080107 once the request-received date is known and no number is
 * shown yet.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    public class ROI_SetRequestNumber : cFunction
    {
        public ROI_SetRequestNumber(IModule module) : base(module, "ROI_RequestNum")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                RequestNumber();
            }
        }

        private void RequestNumber()
        {
            // Both conditions read Display values. The number's Display text must be blank, and
            // the received date's Display text must be a date. For example, an empty number with a
            // valid received date triggers the fetch, while an existing number skips it.
            if (((string)Module.Fields["FK2080107"].FieldElements[1][eFieldValueKey.Display]).Trim() == "" &&
                Common.cCommonMethods.IsDate(Module.Fields["FK2080404"].FieldElements[1][eFieldValueKey.Display]))
            {
                // The year comes from the Validate value of FK2080404, not the Display value
                // tested above. The fetched number goes to the System value of FK2080107.
                DataSet ds = cGetRequestNumber.Execute(Common.cCommonMethods.ParseDateTime(Module.Fields["FK2080404"].FieldElements[1][eFieldValueKey.Validate]).Year);
                using (ds)
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        Module.Fields["FK2080107"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
        }
    }
}
