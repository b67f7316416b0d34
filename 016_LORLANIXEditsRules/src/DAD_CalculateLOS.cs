/*
 * Computes the length of stay from the admission date and time (FK10302, FK10303) to the discharge
 * date and time (FK10402, FK10403). It produces a day count, rounded hours, total minutes and a
 * dd:hh:mm text. For CurrentDAD, an empty discharge date falls back to today. Admission types S
 * and R, or an invalid date, leave every result at its zero default. Results go to record element
 * keys and to the System values of FK12702 to FK12705.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_CalculateLOS : cFunction
{
    public DAD_CalculateLOS(LORLANIX.ClassInterfaces.IModule module) : base(module, "DAD_Disch_Admit_CalcLOS")
    {
        Order = 95;
    }

    public override void Execute(int occurrenceNumber)
    {
        string losTime = "00:00:00";
        int losDays = 0;
        int losBbln = 0;
        int losMins = 0;
        string admitDate = Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.Input];
        string admitTime = Module.Fields["FK10303"].FieldElements[1][eFieldValueKey.Input];
        string disch_Date = Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Input];
        string disch_Time = Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.Input];
        string admsnType = Module.Fields["FK10305"].FieldElements[1][eFieldValueKey.Input].ToUpper();
        eModuleID moduleID = Module.ModuleElement.ModuleID;

        // The None case reassigns the value already read; any other module ID keeps the input as
        // it is.
        switch (moduleID)
        {
            case eModuleID.None:
                disch_Date = Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.Input];
                break;
            case eModuleID.CurrentDAD:
                if (disch_Date == "")
                {
                    disch_Date = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                }

                break;
        }

        if (cCommonMethods.IsDate(disch_Date) && cCommonMethods.IsDate(admitDate) && admsnType != "S" && admsnType != "R")
        {
            losDays = (int)cCommonMethods.DateDiffDays(admitDate, disch_Date);
            // A same-day or reversed stay still counts as one day.
            if (losDays <= 0) { losDays = 1; }

            if (cCommonMethods.IsTime(disch_Time) && cCommonMethods.IsTime(admitTime))
            {
                var a2 = cCommonMethods.ParseDateTime(disch_Date + " " + disch_Time);
                var b2 = cCommonMethods.ParseDateTime(admitDate + " " + admitTime);

                var tmSpan = a2.Subtract(b2);
                // Days, hours and minutes are each padded to two digits, so 1 day 3 h 5 min gives
                // 01:03:05; a day count above 99 simply widens the first part.
                losTime = tmSpan.Days.ToString().PadLeft(2, '0') + ":" + tmSpan.Hours.ToString().PadLeft(2, '0') + ":" + tmSpan.Minutes.ToString().PadLeft(2, '0');

                losMins = (int)cCommonMethods.DateDiffMinutes(admitDate + " " + admitTime, disch_Date + " " + disch_Time);
                int remainder;
                // Hours round up only when the leftover is more than 30 minutes: 150 minutes
                // leaves 30 and gives 2 hours, while 151 leaves 31 and gives 3.
                Math.DivRem(losMins, 60, out remainder);
                int losHrs = losMins / 60;
                if (remainder > 30)
                {
                    losHrs++;
                }

                // Spans under half an hour, or negative spans, still count as one hour.
                if (losHrs <= 0) { losHrs = 1; }
                losBbln = losHrs;
            }
        }

        // losDays is stored under two record keys, InpatLevelServiceDay and losDays.
        Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceDay] = losDays.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceCarebasedlevelNumber] = losBbln.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceMinute] = losMins.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = losDays.ToString();

        Module.Fields["FK12702"].FieldElements[1][eFieldValueKey.System] = losDays.ToString();
        Module.Fields["FK12703"].FieldElements[1][eFieldValueKey.System] = losBbln.ToString();
        Module.Fields["FK12704"].FieldElements[1][eFieldValueKey.System] = losMins.ToString();
        Module.Fields["FK12705"].FieldElements[1][eFieldValueKey.System] = losTime.ToString();
    }
}
