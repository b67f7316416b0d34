/*
 * Derives minute and hour totals between the arrival pair FK10302/FK10303 and the departure pair
 * FK10309/FK10310, reading occurrence 1 only, and writes them to FK10311 and FK10318. With full
 * dates and times the hours round up from half past; with dates alone the span is measured between
 * the two dates; otherwise both results are cleared.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{

	public class DAD_CalculateMADE_WaitTimeED : cFunction
	{
		public DAD_CalculateMADE_WaitTimeED(IModule module) : base(module, "DAD_CalcMADE_WaitED") { }

        public override void Execute(int occurrenceNumber)
		{

			int iMinutes = 0;
			int iHours = 0;
			string sTotalMinutes = "";
			string sTotalHours = "";
			string sArrivalDate = Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.Display];
			string sArrivalTime = Module.Fields["FK10303"].FieldElements[1][eFieldValueKey.Display];
			string sDepartureDate = Module.Fields["FK10309"].FieldElements[1][eFieldValueKey.Display];
			string sDepartureTime = Module.Fields["FK10310"].FieldElements[1][eFieldValueKey.Display];

			//check if date and time is complete
			if (cCommonMethods.IsDate(sArrivalDate) && cCommonMethods.IsTime(sArrivalTime) 
                && cCommonMethods.IsDate(sDepartureDate) && cCommonMethods.IsTime(sDepartureTime))
			{
				DateTime dtArrivalDate = cCommonMethods.ParseDateTime(sArrivalDate + " " + sArrivalTime);
				DateTime dtDepartureDate = cCommonMethods.ParseDateTime(sDepartureDate + " " + sDepartureTime);
				TimeSpan ts = dtDepartureDate.Subtract(dtArrivalDate);

				iMinutes = (int)ts.TotalMinutes;
				iHours = (int)ts.TotalHours;

				// Rounds up when 30 or more minutes remain, but only above 60 minutes: 95 minutes
				// is 1 hour plus 35, so 2; 90 gives 2; 50 gives 0, left for the floor below.
				if((iMinutes % 60) >= 30 && iMinutes > 60)
				{
					iHours++;
				}

                // Any zero or negative hour count is reported as 1.
                if (iHours <= 0)
                {
                    iHours = 1;
                }

                sTotalMinutes = iMinutes.ToString();
				sTotalHours = iHours.ToString();
			}
			else if (cCommonMethods.IsDate(sArrivalDate) && cCommonMethods.IsDate(sDepartureDate))
			{
				DateTime dtArrivalDate = cCommonMethods.ParseDateTime(sArrivalDate);
				DateTime dtDepartureDate = cCommonMethods.ParseDateTime(sDepartureDate);
				TimeSpan ts = dtDepartureDate.Subtract(dtArrivalDate);

				// Without times the minutes count whole days, so two equal dates give "0" minutes
				// and, after the floor, "1" hour.
				sTotalMinutes = ((int)ts.TotalMinutes).ToString();
				iHours = (int)ts.TotalHours;

                if (iHours <= 0)
                {
                    iHours = 1;
                }

                sTotalHours = iHours.ToString();
			}

			//assign value
			
			Module.Fields["FK10311"].FieldElements[1][eFieldValueKey.System] = sTotalMinutes;
			Module.Fields["FK10318"].FieldElements[1][eFieldValueKey.System] = sTotalHours;

        }
    }
}
