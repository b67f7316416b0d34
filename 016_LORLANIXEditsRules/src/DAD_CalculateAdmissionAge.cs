/*
 * Derives a patient's age at admission from the FK10302 and FK10109 date inputs, choosing a unit
 * code and an age value in that unit. Age is given in days up to 29 elapsed days, in completed
 * months below 24 months, and in completed years otherwise. The birth date, the year, month and
 * day counts and a flag under PatientAgeNewBornFlag go to record element keys. The unit code and
 * age go to the System values of FK10112 and FK10111.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_CalculateAdmissionAge : cFunction
{
    public DAD_CalculateAdmissionAge(LORLANIX.ClassInterfaces.IModule module) : base(module, "DAD_Birth_Admit_CalcAge")
    {
        Order = 93;
    }

    public override void Execute(int occurrenceNumber)
    {
        // These defaults are kept when either date is invalid or admission precedes birth: all
        // counts are 0, and the unit and age are "0".
        int xMonths = 0;
        int xYears = 0;
        int testDays = 0;
        string ageUnit = "0";
        string testAge = "0";
        int value = 0;
        if (cCommonMethods.IsDate(Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.Input]) && cCommonMethods.IsDate(Module.Fields["FK10109"].FieldElements[1][eFieldValueKey.Input]))
        {
            DateTime admDate = cCommonMethods.ParseDateTime(Module.Fields["FK10302"].FieldElements[1][eFieldValueKey.Input]);
            DateTime birDate = cCommonMethods.ParseDateTime(Module.Fields["FK10109"].FieldElements[1][eFieldValueKey.Input]);
            if (admDate >= birDate)
            {
                // For Years, test two dates
                xYears = admDate.Year - birDate.Year;

                // For Months, multiple 12 with yesr difference
                xMonths = 12 * xYears + (admDate.Month - birDate.Month);
                // Years drop by one when the birthday has not yet been reached in the admission
                // year; born on the 15th of June and admitted on the 10th of June ten years later
                // gives 9.
                if ((admDate.Month < birDate.Month) || ((admDate.Month == birDate.Month) && (admDate.Day < birDate.Day)))
                {
                    xYears -= 1;
                }

                // Months drop by one when the day of month has not been reached, so xMonths counts
                // completed months only.
                if ((admDate.Day < birDate.Day))
                {
                    xMonths -= 1;
                }

                // For days, test day difference
                testDays = admDate.Subtract(birDate).Days;
                // Up to 29 elapsed days uses unit 1071 with the day count; the flag becomes 1
                // unless the FK10306 input is N or S.
                if (testDays <= 29)
                {
                    ageUnit = "1071";
                    testAge = testDays.ToString();

                    if (Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.Input] != "N" &&
                         Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.Input] != "S")
                    {
                        value = 1;
                    }
                }
                else
                {
                    // Under 24 completed months uses unit 1072. Born on the 1st and admitted on
                    // the 31st of the same month gives 30 days but xMonths 0, so the age is shown
                    // as 1. The flag is 1, or 2 above 12 months.
                    if (xMonths < 24)
                    {
                        ageUnit = "1072";
                        testAge = xMonths.ToString();

                        if (xMonths == 0)
                        {
                            testAge = "1";
                        }
                        value = 1;
                        if (xMonths > 12)
                        {
                            value = 2;
                        }
                    }
                    else
                    {
                        // From 24 months up, years are used and the flag holds the year count
                        // itself.
                        ageUnit = "1073";
                        testAge = xYears.ToString();
                        value = xYears;
                        if (xYears == 0)
                        {
                            testAge = "1";
                            value = 1;
                        }
                    }

                }
            }
        }

        // These writes also run when the dates were invalid, so the defaults overwrite whatever
        // these keys held before.
        Module.ModuleElement.RecordElement[eRecordSettingKey.BirthDate] = Module.Fields["FK10109"].FieldElements[1][eFieldValueKey.Input];
        Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = xYears.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = xMonths.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = testDays.ToString();
        Module.ModuleElement.RecordElement[eRecordSettingKey.PatientAgeNewBornFlag] = value.ToString();

        Module.Fields["FK10112"].FieldElements[1][eFieldValueKey.System] = ageUnit;
        Module.Fields["FK10111"].FieldElements[1][eFieldValueKey.System] = testAge;
    }
}
