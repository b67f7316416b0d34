/*
 * Computes the whole minutes from the FK20302/FK20303 date and time to the FK20309/FK20310 date
 * and time, and stores the count in FK20311. The field is cleared when any part is not a valid
 * date or time.
 */
using System;

namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_CalculateMADE_WaitTimeED : cFunction
    {
        public SDS_CalculateMADE_WaitTimeED(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CalcMADE_WaitED")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string strWaitTimeED = "";

            string sdAmbulCallTo = this.Module.Fields["FK20302"].FieldElements[1][eFieldValueKey.System];
            string stAmbulCallTo = this.Module.Fields["FK20303"].FieldElements[1][eFieldValueKey.System];
            string sdED = this.Module.Fields["FK20309"].FieldElements[1][eFieldValueKey.System];
            string stED = this.Module.Fields["FK20310"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(sdAmbulCallTo) && cCommonMethods.IsTime(stAmbulCallTo) && cCommonMethods.IsDate(sdED) && cCommonMethods.IsTime(stED))
            {
                TimeSpan span = cCommonMethods.ParseDateTime(sdED + " " + stED).Subtract(cCommonMethods.ParseDateTime(sdAmbulCallTo + " " + stAmbulCallTo));
                // The minute total is cut, not rounded, and has no padding: an hour and a half
                // gives "90", and any seconds are dropped.
                strWaitTimeED = ((int)(span.TotalMinutes)).ToString();
            }

            // The field is written on every run, so an older value is always replaced.
            this.Module.Fields["FK20311"].FieldElements[1][eFieldValueKey.System] = strWaitTimeED;
        }
    }
}
