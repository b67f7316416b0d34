/*
 * Keeps the labour duration (FK21919, a days:hours:minutes string) and the whole-hour count
 * (FK21920) in step. When the start (FK22017, FK22018) and end (FK21908, FK21909) dates and times
 * are all valid, both values are computed from the span between them. Otherwise FK21919 is rebuilt
 * from the hour count already in FK21920, or cleared when that count is not positive.
 */
using System;

namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_Calculate_LabourDuration : cFunction
    {
        public SDS_Calculate_LabourDuration(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_Calc_Stage_Duration")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            string strLabourDuration = "";
            // The hour count is read first so that the stored value can serve as the fallback
            // source when the dates are incomplete.
            int intBirtheringDuration = cCommonMethods.ParseInteger(this.Module.Fields["FK21920"].FieldElements[1][eFieldValueKey.System]);

            string strStartLabourDate = this.Module.Fields["FK22017"].FieldElements[1][eFieldValueKey.System];
            string strStartLabourTime = this.Module.Fields["FK22018"].FieldElements[1][eFieldValueKey.System];
            string strEndLabourDate = this.Module.Fields["FK21908"].FieldElements[1][eFieldValueKey.System];
            string strEndLabourTime = this.Module.Fields["FK21909"].FieldElements[1][eFieldValueKey.System];

            if (cCommonMethods.IsDate(strStartLabourDate) && cCommonMethods.IsTime(strStartLabourTime) && cCommonMethods.IsDate(strEndLabourDate) && cCommonMethods.IsTime(strEndLabourTime))
            {
                TimeSpan span = cCommonMethods.ParseDateTime(strEndLabourDate + " " + strEndLabourTime).Subtract(cCommonMethods.ParseDateTime(strStartLabourDate + " " + strStartLabourTime));

                // For 1530 minutes, 1530/1440 gives 1 day, (1530/60)%24 gives 1 hour and 1530%60
                // gives 30 minutes, so the result is "01:01:30".
                strLabourDuration = ((int)(span.TotalMinutes / 1440)).ToString("00") + ":" + ((int)((span.TotalMinutes / 60) % 24)).ToString("00") + ":" + ((int)((span.TotalMinutes) % 60)).ToString("00");
                // Hours are rounded up to the next whole hour when any minutes remain: 1530
                // minutes is 25 hours plus 30 minutes, so the count is 26.
                intBirtheringDuration = (int)(span.TotalMinutes / 60);

                if ((int)(span.TotalMinutes % 60) > 0)
                {
                    intBirtheringDuration++;
                }

                // Each field is assigned only when the new text differs from what it already
                // holds.
                if (this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] != strLabourDuration)
                {
                    this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] = strLabourDuration;
                }

                if (this.Module.Fields["FK21920"].FieldElements[1][eFieldValueKey.System] != intBirtheringDuration.ToString())
                {
                    this.Module.Fields["FK21920"].FieldElements[1][eFieldValueKey.System] = intBirtheringDuration.ToString();
                }
            }
            else
            {
                if (intBirtheringDuration > 0)
                {
                    // An hour count of 26 becomes 1 day and 2 hours, "01:02:00". Minutes are
                    // always zero on this path.
                    strLabourDuration = ((int)(intBirtheringDuration / 24)).ToString("00") + ":" + ((int)(intBirtheringDuration % 24)).ToString("00") + ":00";
                    if (this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] != strLabourDuration)
                    {
                        this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] = strLabourDuration;
                    }
                }
                else
                {
                    // strLabourDuration is still empty here, so this clears FK21919.
                    if (this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] != strLabourDuration)
                    {
                        this.Module.Fields["FK21919"].FieldElements[1][eFieldValueKey.System] = strLabourDuration;
                    }
                }
            }
        }
    }
}
