/*
 * Writes the span between the start pair FK12020/FK12021 and the end pair FK11908/FK11909 to
 * FK12022 as "HH:MM", always using occurrence 1 whatever occurrenceNumber is.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class DAD_CalculateMADE_SecondStageLabourDuration : cFunction
	{
		public DAD_CalculateMADE_SecondStageLabourDuration(IModule module) : base(module, "DAD_CalcMADE_Stage2") { }
		
		public override void Execute(int occurrenceNumber)
        {
            // Stays empty unless all four inputs are valid, so an incomplete pair clears FK12022.
            string sDuration = "";
			string sStart_Date = Module.Fields["FK12020"].FieldElements[1][eFieldValueKey.Display];
			string sStart_Time = Module.Fields["FK12021"].FieldElements[1][eFieldValueKey.Display];
			string sEnd_Date = Module.Fields["FK11908"].FieldElements[1][eFieldValueKey.Display];
			string sEnd_Time = Module.Fields["FK11909"].FieldElements[1][eFieldValueKey.Display];

            //check if date and time is complete
            if(cCommonMethods.IsDate(sStart_Date) && cCommonMethods.IsTime(sStart_Time) 
                && cCommonMethods.IsDate(sEnd_Date) && cCommonMethods.IsTime(sEnd_Time))
            {
				DateTime dtStart_Date = cCommonMethods.ParseDateTime(sStart_Date + " " + sStart_Time);
				DateTime dtEnd_Date = cCommonMethods.ParseDateTime(sEnd_Date + " " + sEnd_Time);
                TimeSpan ts = dtEnd_Date.Subtract(dtStart_Date);

                // E.g. 10:15 to 12:40 is 145 minutes: 145/60 gives 2 and 145%60 gives 25, written
                // "02:25"; over 99 hours the hour part just widens, as in "125:00".
                int iHour = (int)(ts.TotalMinutes / 60); ;
                int iMinutes = (int)(ts.TotalMinutes % 60);

                sDuration = iHour.ToString("00") + ":" + iMinutes.ToString("00");
            }

            //assign value
            Module.Fields["FK12022"].FieldElements[1][eFieldValueKey.System] = sDuration;
        }
    }
}
