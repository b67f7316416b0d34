/*
 * Copies lookup values, sets the gender filter and works out the age at discharge for the fields
 * of one record. Each class registers with cFunction under a fixed name and touches only
 * occurrence 1 of its fields. VH_Functions.cs groups them per field key, and
 * VHST_CalculateDischargeAge sits in both the discharge date and birth date groups, so a change to
 * either date re-runs it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    //  Used to set the look up values
    public class VHST_SetLookUpValues : cFunction
    {
        public VHST_SetLookUpValues(IModule module) : base(module, "VHST_SetLookUpValues") {}

        public override void Execute(int occurrenceNumber)
        {
            // The two copies are guarded separately: a value in FK2050203 that is not a date skips
            // only the first write and leaves FK2050110 as it was.
            if (cCommonMethods.IsDate(Module.Fields["FK2050203"].FieldElements[1][eFieldValueKey.Display]))
                Module.Fields["FK2050110"].FieldElements[1][eFieldValueKey.Display] = Module.Fields["FK2050203"].FieldElements[1][eFieldValueKey.Display];

            // An empty description skips the write; a description of "Ward" gives FK2050111 the
            // display text "Ward: VH ", trailing space included.
            if (Module.Fields["FK2050202"].FieldElements[1][eFieldValueKey.Description].Length > 0)
                Module.Fields["FK2050111"].FieldElements[1][eFieldValueKey.Display] = Module.Fields["FK2050202"].FieldElements[1][eFieldValueKey.Description] + ": VH ";
        }
    }

    //  Used to set the gender filter
    public class VHST_GenderSet : cFunction
    {
        public VHST_GenderSet(IModule module):base(module,"VHST_Gender_Set") {}

        public override void Execute(int occurrenceNumber)
        {
            // Takes the raw Input value, not the Display text, and overwrites the filter on every
            // run, even when the input is empty.
            Module.ModuleElement.RecordElement[eRecordSettingKey.FilterGender] = Module.Fields["FK2050305"].FieldElements[1][eFieldValueKey.Input];
        }
    }

    //  Used to calculate the discharge age
    public class VHST_CalculateDischargeAge : cFunction
    {
        public VHST_CalculateDischargeAge(IModule module) : base(module, "VHST_Birth_Disch_CalcAge") { }

        public override void Execute(int occurrenceNumber)
        {
            var years   = 0;
            var months  = 0;
            var days    = 0;

            var hasDischargeDate = cCommonMethods.IsDate(Module.Fields["FK2050207"].FieldElements[1][eFieldValueKey.Input]);
            var hasBirthDate     = cCommonMethods.IsDate(Module.Fields["FK2050306"].FieldElements[1][eFieldValueKey.Input]);

            if (hasDischargeDate && hasBirthDate)
            {
                var dischargeDate = cCommonMethods.ParseDateTime(Module.Fields["FK2050207"].FieldElements[1][eFieldValueKey.Input]);
                var birthDate     = cCommonMethods.ParseDateTime(Module.Fields["FK2050306"].FieldElements[1][eFieldValueKey.Input]);

                // A discharge before the birth skips the whole calculation and leaves years,
                // months and days at zero.
                if (dischargeDate >= birthDate)
                {
                    years  = dischargeDate.Year - birthDate.Year;
                    // For someone born on the 20th of month 5 and discharged on the 10th of month
                    // 3 two years later, years is 2 and months is 24 + (3 - 5) = 22. The checks
                    // below then drop years to 1, since month 3 comes before month 5, and months
                    // to 21, since day 10 comes before day 20.
                    months = (12 * years) + (dischargeDate.Month - birthDate.Month);

                    if (dischargeDate.Month < birthDate.Month || (dischargeDate.Month == birthDate.Month && dischargeDate.Day < birthDate.Day)) 
                        years--;

                    if (dischargeDate.Day < birthDate.Day)       
                        months--;

                    // Days is the total count of whole days between the two DateTime values, not
                    // what is left over after the months.
                    days = (int)(dischargeDate.Subtract(birthDate).Days);

                    if (days <= 29) 
                    {
                        days.ToString(); 

                        return;
                    }

                    if (months < 24) 
                    {
                       months.ToString(); 

                       return;
                    }

                    years.ToString();  
                }
            }
        }
    }
}
