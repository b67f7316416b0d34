/*
 * Works out the patient's age at admission from the admission date in FK100908 and the birth date
 * in FK100208, both read as System values on occurrence 1. The age is given in days up to 29 days,
 * in months below 24 months, and in years after that. A unit code goes to FK100221 and the number
 * to FK100222. Raw year, month and day counts and a whole-year figure are also stored on the
 * record element.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// determines patient age at admission
    /// used in policies 100001, 100002, 100003, 100004
    /// </summary>
    public class VALREFEN_CalculateAdmissionAge:cFunction
    {
        public VALREFEN_CalculateAdmissionAge(IModule module) : base(module, "VALREFEN_Birth_Admit_CalcAge") { Order = 10; }
        public override void Execute(int occurrenceNumber)
        {
      
 
            // All results start at zero, so if either date is missing or invalid, or admission
            // comes before birth, the record keeps zeros and both fields get "0".
            int ageInYears = 0;
            int admitMonthsAge = 0;
            int admitYearsAge = 0;
            int daysExpired = 0;
            string admitAgeUnit = "0";
            string admitAge = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]) &&  //admission date
                cCommonMethods.IsDate(Module.Fields["FK100208"].FieldElements[1][eFieldValueKey.System]))  //patient birthdate
            {
                DateTime today = cCommonMethods.ParseDateTime(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.System]);
                DateTime birthday = cCommonMethods.ParseDateTime(Module.Fields["FK100208"].FieldElements[1][eFieldValueKey.System]);
                if (today >= birthday)
                {
                    // Years and months start as calendar differences and each drops by one when
                    // the birthday or birth day of month is not yet reached. For birth on day 15
                    // of month 3 and admission on day 10 of month 2 a year later, years go from 1
                    // to 0 and months from 11 to 10.
                    admitYearsAge = today.Year - birthday.Year;
                    admitMonthsAge = admitYearsAge * 12 + today.Month - birthday.Month;
                    if (today.Month < birthday.Month || today.Month == birthday.Month && today.Day < birthday.Day)
                    {
                        admitYearsAge--;
                    }
                    if (today.Day < birthday.Day)
                    {
                        admitMonthsAge--;
                    }

                    // TimeSpan.Days counts whole elapsed days and drops any part of a day.
                    TimeSpan ts = today.Subtract(birthday);
                    daysExpired = ts.Days;

                    // A same-day admission gives a day age of 0 here, and the whole-year figure
                    // stays 0 in this branch.
                    if (daysExpired <= 29)
                    {
                        admitAgeUnit = "9091"; //days
                        admitAge = daysExpired.ToString();
                    }
                    else if (admitMonthsAge < 24)
                    {
                        admitAgeUnit = "9092"; //months
                        admitAge = admitMonthsAge.ToString();
                        // A month count of 0 is shown as 1, so the age in this unit never reads
                        // zero.
                        if (admitMonthsAge == 0)
                        {
                            admitAge = "1";
                        }
                        // In the months branch the whole-year figure is 1 for up to 12 months and
                        // 2 for 13 to 23 months.
                        ageInYears = 1;
                        if (admitMonthsAge > 12)
                        {
                            ageInYears = 2;
                        }
                    }
                    else
                    {
                        admitAgeUnit = "9093"; //years
                        admitAge = admitYearsAge.ToString();
                        ageInYears = admitYearsAge;
                        if (admitYearsAge == 0)
                        {
                            admitAge = "1";
                            ageInYears = 1;
                        }
                    }

                }
            }
            // The birth date is copied as stored, even when it did not pass the date check.
            Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] =Module.Fields["FK100208"].FieldElements[1][eFieldValueKey.System];
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = admitYearsAge.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = admitMonthsAge.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = daysExpired.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeinYears] = ageInYears.ToString();

            Module.Fields["FK100221"].FieldElements[1][eFieldValueKey.Display] = admitAgeUnit; //Admission Age Unit
            Module.Fields["FK100222"].FieldElements[1][eFieldValueKey.Display] = admitAge; //Admission Age 
        }
    }
}
