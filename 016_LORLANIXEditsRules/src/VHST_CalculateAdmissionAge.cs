/*
 * Computes the patient's age at admission from the admitting date (FK2050205) and birth date
 * (FK2050306), then stores years, months, days, the birth date and an age-type code on the record.
 * If either date is not valid, or admission comes before birth, every age value stays 0 and is
 * still written.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_CalculateAdmissionAge : cFunction
    {
        public VHST_CalculateAdmissionAge(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_Birth_Admit_CalcAge")
        {
            Order = 93;
        }

        public override void Execute(int occurrenceNumber)
        {
            // AgeNow is stored as AdmitCalendarAgeType. It is 1 up to 29 days and up to 12 months,
            // 2 from 13 to 23 months, and otherwise the age in whole years.
            int AgeNow = 0, AgeYears = 0, AgeMonths = 0, AgeDays = 0;

            if (LORLANIX.Common.cCommonMethods.IsDate(Module.Fields["FK2050205"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]) 
                && LORLANIX.Common.cCommonMethods.IsDate(Module.Fields["FK2050306"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]))
            {
                System.DateTime admittingDate = LORLANIX.Common.cCommonMethods.ParseDateTime(Module.Fields["FK2050205"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]);
                System.DateTime birthDate = LORLANIX.Common.cCommonMethods.ParseDateTime(Module.Fields["FK2050306"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System]);

                // Example: birth 2020-03-15 and admission 2021-03-10 start at AgeYears 1 and
                // AgeMonths 12. The same month with an earlier day drops years to 0, the earlier
                // day drops months to 11, and days come to 360, so AgeNow is 1.
                if (admittingDate >= birthDate)
                {
                    AgeYears = admittingDate.Year - birthDate.Year;
                    AgeMonths = ((12 * AgeYears) + (admittingDate.Month - birthDate.Month));

                    // && binds tighter than ||, so this means an earlier month, or the same month
                    // with an earlier day: the birthday has not yet come that year.
                    if ((admittingDate.Month < birthDate.Month) || (admittingDate.Month == birthDate.Month) && (admittingDate.Day < birthDate.Day))
                        AgeYears--;
                    if (admittingDate.Day < birthDate.Day)
                        AgeMonths--;

                    // Days keeps only the whole days of the difference and drops any fraction.
                    AgeDays = admittingDate.Subtract(birthDate).Days;
                    if (AgeDays <= 29)
                    {
                        AgeDays.ToString();
                        AgeNow = 1;
                    }
                    else
                    {
                        if (AgeMonths < 24)
                        {
                            AgeMonths.ToString();
                            int temp = AgeMonths;
                            AgeNow = 1;
                            if (AgeMonths > 12)
                                AgeNow = 2;
                        }
                        else
                        {
                            AgeYears.ToString();
                            AgeNow = AgeYears;
                            if (AgeYears == 0)
                                AgeNow = 1;
                        }
                    }
                }
            }

            // The birth date is copied as raw text from the field even when it did not parse as a
            // date.
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.BirthDate] = Module.Fields["FK2050306"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System];
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AgeYears] = AgeYears.ToString();
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AgeMonths] = AgeMonths.ToString();
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AgeDays] = AgeDays.ToString();
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.AdmitCalendarAgeType] = AgeNow.ToString();
        }
    }
}
