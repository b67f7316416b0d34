/*
 * Works out the age at the service date in FK400209 from the birth date in FK400109, using the
 * same day, month and year banding as the discharge age. The band code goes to FK400211 and the
 * count to FK400210. The years, months, days, an age-type number and the raw birth date are also
 * copied into the record's settings.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_CalculateInitialDiagnosisAge : cFunction
    {
        public ZENVAFEN_CalculateInitialDiagnosisAge(IModule module)
            : base(module, "ZENVAFEN_Birth_Init_Diag_CalcAge")
        { 
            // Order is set to 93 here, and the nutritional wait time sets 94. The other
            // calculations shown leave Order unset.
            Order = 93; 
        }
        public override void Execute(int occurrenceNumber)
        {
            // calculate years, months and days
            int iInitDiagAgeType = 0;  
            int iYears = 0;
            int iMonths = 0;
            int iDays = 0;
            String sInitDiagAge = "0";
            String sInitDiagAgeType = "0";

            if (cCommonMethods.IsDate(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]) // Service date
                && cCommonMethods.IsDate(Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System])) // Birth date
            {
                DateTime dt1 = cCommonMethods.ParseDateTime(Module.Fields["FK400209"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = cCommonMethods.ParseDateTime(Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System]);
                if (dt1 >= dt2)
                {
                    // iYears counts completed birthdays, and iMonths completed months. For
                    // example, born on 20 May and seen on 10 May one year later gives 0 years and
                    // 11 months.
                    iYears = dt1.Year - dt2.Year;
                    iMonths = 12 * iYears + (dt1.Month - dt2.Month);
                    if (dt1.Month < dt2.Month || dt1.Month == dt2.Month && dt1.Day < dt2.Day)
                        iYears--; 

                    if (dt1.Day < dt2.Day)
                        iMonths--;

                    iDays = dt1.Subtract(dt2).Days;
                    // The day band sets the age-type number to 1, whatever the day count.
                    if (iDays <= 29)
                    { 
                        sInitDiagAge = "22091";
                        sInitDiagAgeType = iDays.ToString();
                        iInitDiagAgeType = 1;
                    }
                    else
                        if (iMonths < 24)
                        {
                            sInitDiagAge = "22092";
                            sInitDiagAgeType = iMonths.ToString();
                            if (iMonths == 0)
                                sInitDiagAgeType = "1";

                            // In the month band, the age-type number is 1 for up to 12 months and
                            // 2 for 13 to 23 months. For example, 18 months gives 2.
                            iInitDiagAgeType = 1;
                            if (iMonths > 12)
                            {                                 
                                iInitDiagAgeType = 2;
                            }
                        }
                        else
                        {
                            sInitDiagAge = "22093";
                            sInitDiagAgeType = iYears.ToString();
                            // In the year band, the age-type number is the year count itself,
                            // raised to 1 if it is 0.
                            iInitDiagAgeType = iYears;
                            if (iYears == 0)
                            {
                                sInitDiagAgeType = "1";
                                iInitDiagAgeType = 1; 
                            }
                        }
                }
            }
            // The birth date string is copied as is, even when it failed the date check.
            Module.ModuleElement.RecordElement[eRecordSettingKey.ersDateOfEvent] = Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System];
            // These settings keep their starting value of 0 when the dates are invalid or out of
            // order.
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = iYears.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeMonths] = iMonths.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeDays] = iDays.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.ersAgeType1] = iInitDiagAgeType.ToString();

            Module.Fields["FK400211"].FieldElements[1][eFieldValueKey.System] = sInitDiagAge;
            Module.Fields["FK400210"].FieldElements[1][eFieldValueKey.System] = sInitDiagAgeType;
        }
    }
}
