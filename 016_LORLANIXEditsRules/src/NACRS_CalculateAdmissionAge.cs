/*
 * Computes the patient's age at admission from the birth date (FK30109) and the admission date
 * (FK30210). It stores years, months and days in record settings, and writes a unit code and an
 * age value to FK30122 and FK30123. Ages of 29 days or less are given in days, under 24 whole
 * months in months, and otherwise in years, with a zero month or year count raised to 1. When
 * either date is invalid or admission comes before birth, every output is still written using the
 * zero defaults.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules 
{
    public class NACRS_CalculateAdmissionAge : cFunction
    {
        public NACRS_CalculateAdmissionAge(IModule module) : base(module, "NACRS_Birth_Admit_CalcAge")
        {
            Order = 10;
        }

        public override void Execute(int occurrenceNumber)
        {
            // These defaults are written unchanged when a date is invalid or admission precedes
            // birth, so earlier ages are replaced by zero rather than left stale.
            int resultYears = 0;
            int resultMonths = 0;
            int resultDays = 0;
            int resultIntDaysInt = 0;
            string resultAge = "0";
            string resultUOAge = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System])
                && cCommonMethods.IsDate(Module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System]))
            {
                DateTime birthDatetime = cCommonMethods.ParseDateTime(Module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System]);
                DateTime admitDatetime = cCommonMethods.ParseDateTime(Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]);


                if (admitDatetime >= birthDatetime)
                {
                    // Counts years and months from the calendar fields, then corrects for an
                    // unfinished year or month. Example: birth month 5 day 20 and admission month
                    // 3 day 10 two years later give years 2 and months 24 - 2 = 22; the earlier
                    // month lowers years to 1, and the earlier day lowers months to 21.
                    resultYears = admitDatetime.Year - birthDatetime.Year;
                    resultMonths = ((12 * resultYears) + (admitDatetime.Month - birthDatetime.Month));

                    if (admitDatetime.Month < birthDatetime.Month
                        || ((admitDatetime.Month == birthDatetime.Month) && (admitDatetime.Day < birthDatetime.Day)))
                        resultYears--;

                    if (admitDatetime.Day < birthDatetime.Day)
                        resultMonths--;

                    // Whole elapsed days, used to choose the days branch and to report the day
                    // count.
                    resultDays = admitDatetime.Subtract(birthDatetime).Days;

                    //  screen: first time over 29 days and assign age in days
                    if (resultDays <= 29)
                    {
                        resultAge = "3231";

                        resultUOAge = resultDays.ToString();
                    }
                    //  screen: If more than 1 month but less than 2 years assign age in months
                    else if (resultMonths < 24 )
                    {
                        resultAge = "3232";

                        resultUOAge = resultMonths.ToString();

                        // As per request for Age Group not to be 0, changed the age to 1
                        if (resultUOAge == "0")
                            resultUOAge = "1";

                        // Secondary age value stored as calculateAgeAlt. It stays 0 in the days
                        // branch, is 1 for up to 12 months and 2 for 13 to 23 months, so 18 months
                        // gives 2.
                        resultIntDaysInt = 1;
                        if (resultMonths > 12) 
                        {
                            resultIntDaysInt = 2;
                        }
                    }

                    // screen: first time over 2 years and assign age in years
                    else
                    {
                        resultAge = "3233";
                        resultUOAge = resultYears.ToString();

                        // As per request for Age Group not to be 0, changed the age to 1
                        if (resultUOAge == "0")
                        {
                            resultUOAge = "1";
                            resultIntDaysInt = 1;
                        }
                        else
                        {
                            // For two years or more this equals the year count, so 7 years gives
                            // 7.
                            resultIntDaysInt = resultYears;
                        }
                    }
                }
            }

            // The birth date is copied as entered even when it did not parse.
            // NACRS_CalculateAgeGroup later reads the AgeYears value stored here.
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] = Module.Fields["FK30109"].FieldElements[1][eFieldValueKey.System];
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = resultYears.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = resultMonths.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = resultDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.calculateAgeAlt] = resultIntDaysInt.ToString();

            Module.Fields["FK30122"].FieldElements[1][eFieldValueKey.System] = resultAge;
            Module.Fields["FK30123"].FieldElements[1][eFieldValueKey.System] = resultUOAge;
        }
    }
}
