/*
 * Computes the age at discharge from the birth date (FK30109) and the discharge date (FK30305),
 * and writes a unit code to FK30311 and the age value to FK30312. Unlike the admission rule, it
 * stores no record settings and no secondary age value.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    /// <summary>
    /// Same age calculation as at admission, but from the discharge date.
    /// </summary>
    public class NACRS_CalculateDischargeAge : cFunction
    {
        public NACRS_CalculateDischargeAge(IModule module) : base(module, "NACRS_Birth_Disch_CalcAge")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // These defaults stay when a date is invalid or discharge precedes birth.
            int resultYears = 0;
            int resultMonths = 0;
            int resultDays = 0;
            string resultAge = "0";
            string resultUOAge = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System]))
            {
                DateTime birthDatetime = cCommonMethods.ParseDateTime(Module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System]);
                DateTime dischDatetime = cCommonMethods.ParseDateTime(Module.Fields["FK30305"].FieldElements[1][eFieldValueKey.System]);

                if (dischDatetime >= birthDatetime)
                {
                    // Example: birth month 8 day 5 and discharge month 8 day 1 one year later give
                    // years 1 and months 12. The same month with an earlier day lowers years to 0,
                    // and the earlier day lowers months to 11.
                    resultYears = dischDatetime.Year - birthDatetime.Year;
                    resultMonths = ((12 * resultYears) + (dischDatetime.Month - birthDatetime.Month));

                    if (dischDatetime.Month < birthDatetime.Month
                        || ((dischDatetime.Month == birthDatetime.Month) && (dischDatetime.Day < birthDatetime.Day)))
                        resultYears--;

                    if (dischDatetime.Day < birthDatetime.Day)
                        resultMonths--;

                    // Whole elapsed days decide whether the days branch applies.
                    resultDays = dischDatetime.Subtract(birthDatetime).Days;

                    //  screen: first time over 29 days and assign age in days
                    if (resultDays <= 29)
                    {
                        resultAge = "4121";
                        resultUOAge = resultDays.ToString();
                    }
                    //  screen: If more than 1 month but less than 2 years assign age in months
                    else if (resultMonths < 24)
                    {
                        resultAge = "4122";
                        resultUOAge = resultMonths.ToString();

                        // Months can be 0 here: birth month 3 day 31 and discharge month 4 day 30
                        // give 30 days, but months 1 - 1 = 0, which is raised to 1.
                        if (resultUOAge == "0")
                            resultUOAge = "1";
                    }
                    //  screen: first time over 2 years and assign age in years
                    else
                    {
                        resultAge = "4123";
                        resultUOAge = resultYears.ToString();

                        if (resultUOAge == "0")
                            resultUOAge = "1";
                    }
                }
            }

            // Both fields are written on every run, so the "0" defaults replace earlier values
            // when dates are missing or out of order.
            Module.Fields["FK30311"].FieldElements[1][eFieldValueKey.System] = resultAge;
            Module.Fields["FK30312"].FieldElements[1][eFieldValueKey.System] = resultUOAge;
        }
    }
}
