/*
 * Computes the time from the stage 1 start date and time (FK22020, FK22021) to the labour end date
 * and time (FK21908, FK21909), and stores it in FK22022 as hours:minutes.
 */
using System;

namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_CalculateMADE_SecondStageLabourDuration : cFunction
    {
        public SDS_CalculateMADE_SecondStageLabourDuration(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_CalcMADE_Stage2")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string strStg2LabourDuration = "";

            string sdStartStg1 = this.Module.Fields["FK22020"].FieldElements[1][eFieldValueKey.System];
            string stStartStg1 = this.Module.Fields["FK22021"].FieldElements[1][eFieldValueKey.System];
            string sdEndLabour = this.Module.Fields["FK21908"].FieldElements[1][eFieldValueKey.System];
            string stEndLabour = this.Module.Fields["FK21909"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(sdStartStg1) && cCommonMethods.IsTime(stStartStg1) && cCommonMethods.IsDate(sdEndLabour) && cCommonMethods.IsTime(stEndLabour))
            {
                // Date and time are joined with a space before parsing, and the stage 1 start is
                // subtracted from the labour end.
                TimeSpan span = cCommonMethods.ParseDateTime(sdEndLabour + " " + stEndLabour).Subtract(cCommonMethods.ParseDateTime(sdStartStg1 + " " + stStartStg1));

                // For 95 minutes this gives 1 and 35, so "01:35". Hours past 24 keep counting, as
                // in "27:00".
                strStg2LabourDuration = ((int)(span.TotalMinutes / 60)).ToString("00") + ":" + ((int)(span.TotalMinutes % 60)).ToString("00");
            }

            // The field is left empty when any of the four values fails its check.
            this.Module.Fields["FK22022"].FieldElements[1][eFieldValueKey.System] = strStg2LabourDuration;
        }
    }
}
