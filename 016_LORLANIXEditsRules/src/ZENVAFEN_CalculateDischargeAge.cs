/*
 * Works out the patient's age at discharge from the birth date in FK400109 and the discharge date
 * in FK400702. The age falls into one of three bands: whole days, completed months or completed
 * years. The band code is written to FK400705 and the count in that unit to FK400704. If either
 * date fails the date check, or discharge comes before birth, both fields get "0".
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Calculate the discharge age for one of 3 ways:
    ///     1. &lt;= 29 days
    ///     2. &lt; 2 years
    ///     3. &gt;= 2 years
    /// </summary>
    public class ZENVAFEN_CalculateDischargeAge : cFunction
    {
        public ZENVAFEN_CalculateDischargeAge(IModule module) : base(module, "ZENVAFEN_Birth_Discharge_CalcAge")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            // calculate years, months and days
            int iYears = 0;
            int iMonths = 0;
            int iDays = 0;
            String sAgeAtDischarge = "0";
            String sAgeTypeAtDichage = "0";

            if (Common.cCommonMethods.IsDate(Module.Fields["FK400702"].FieldElements[1][eFieldValueKey.System]) &&// Discharge Date
                 Common.cCommonMethods.IsDate(Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System])) // Birth Date
            {

                DateTime dt1 = Common.cCommonMethods.ParseDateTime(Module.Fields["FK400702"].FieldElements[1][eFieldValueKey.System]);
                DateTime dt2 = Common.cCommonMethods.ParseDateTime(Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System]);
                if (dt1 >= dt2)
                {
                    // iYears starts as the gap in calendar years and drops by one if the birthday
                    // has not yet come round. For example, born on 15 March and discharged on 10
                    // March two years later gives 2, then 1.
                    iYears = dt1.Year - dt2.Year;
                    iMonths = 12 * iYears + (dt1.Month - dt2.Month);
                    if (dt1.Month < dt2.Month || dt1.Month == dt2.Month && dt1.Day < dt2.Day)
                        iYears--;

                    // A month counts only once its day of month is reached. For example, born on
                    // 31 January and discharged on 1 March of the same year gives 2, then 1.
                    if (dt1.Day < dt2.Day)
                        iMonths--;

                    iDays = dt1.Subtract(dt2).Days;
                    // Up to 29 whole days selects the day band, and the day count is reported as
                    // is, including 0 for a same-day discharge.
                    if (iDays <= 29)
                    {
                        sAgeAtDischarge = "22091";
                        sAgeTypeAtDichage = iDays.ToString();
                    }
                    else
                        if (iMonths < 24)
                        {
                            sAgeAtDischarge = "22092";
                            sAgeTypeAtDichage = iMonths.ToString();
                            // Thirty days or more can still be 0 completed months (born on 1
                            // January, discharged on 31 January), so the count is raised to 1.
                            if (iMonths == 0)
                                sAgeTypeAtDichage = "1";
                        }
                        else
                        {
                            sAgeAtDischarge = "22093";
                            sAgeTypeAtDichage = iYears.ToString();
                            if (iYears == 0)
                                sAgeTypeAtDichage = "1";
                        }
                }
            }

            // Both fields are written on every run, so an invalid date resets any earlier result
            // to "0".
            Module.Fields["FK400705"].FieldElements[1][eFieldValueKey.System] = sAgeAtDischarge;
            Module.Fields["FK400704"].FieldElements[1][eFieldValueKey.System] = sAgeTypeAtDichage;
        }
    }
}
