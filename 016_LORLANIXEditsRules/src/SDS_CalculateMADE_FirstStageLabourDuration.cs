/*
 * Computes the time from the labour start date and time (FK22017, FK22018) to the stage 1 start
 * date and time (FK22020, FK22021), and stores it in FK22019 as an hours:minutes string.
 */
using System;

namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_CalculateMADE_FirstStageLabourDuration : cFunction
    {
        public SDS_CalculateMADE_FirstStageLabourDuration(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CalcMADE_Stage1")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string strStg1LabourDuration = "";

            string sdStartLabour = this.Module.Fields["FK22017"].FieldElements[1][eFieldValueKey.System];
            string stStartLabour = this.Module.Fields["FK22018"].FieldElements[1][eFieldValueKey.System];
            string sdStartStg1 = this.Module.Fields["FK22020"].FieldElements[1][eFieldValueKey.System];
            string stStartStg1 = this.Module.Fields["FK22021"].FieldElements[1][eFieldValueKey.System];

            // if the start stage 1 and start labour date and times are available, calculate the stage 1 duration
            if (cCommonMethods.IsDate(sdStartLabour) && cCommonMethods.IsTime(stStartLabour) && cCommonMethods.IsDate(sdStartStg1) && cCommonMethods.IsTime(stStartStg1))
            {
                // Each date is joined to its time with a space before parsing, and the labour
                // start is subtracted from the stage 1 start.
                TimeSpan span = cCommonMethods.ParseDateTime(sdStartStg1 + " " + stStartStg1).Subtract(cCommonMethods.ParseDateTime(sdStartLabour + " " + stStartLabour));

                // Hours are not wrapped at 24, so 1530 minutes gives 25 and 30, written as
                // "25:30".
                strStg1LabourDuration = ((int)(span.TotalMinutes / 60)).ToString("00") + ":" + ((int)(span.TotalMinutes % 60)).ToString("00");
            }

            // This runs even when a value fails its check, so the empty string then clears any
            // earlier duration.
            this.Module.Fields["FK22019"].FieldElements[1][eFieldValueKey.System] = strStg1LabourDuration;
        }
    }
}
