/*
 * Fills FK700506 on the first occurrence from an admission-type date when FK700505 is positive and
 * FK700506 holds no date yet.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DefaultProgramStartDate : cFunction
    {
        #region Entry Points

        public IRRS_LTC_DefaultProgramStartDate(IModule module) : base(module, "IRRS_LTC_DefaultProgramStartDate")
        { }

        public override void Execute(int occurrenceNumber)
        {
            // Any existing date in FK700506 stops the rule, so a value already entered is kept.
            if (occurrenceNumber > 0 &&
                cCommonMethods.ParseLong(Module.Fields["FK700505"].FieldElements[1][eFieldValueKey.System]) > 0 &&
                !cCommonMethods.IsDate(Module.Fields["FK700506"].FieldElements[1][eFieldValueKey.System]))
            {
                // An empty string fails the later IsDate test, so it stands for no date found.
                string startDateAdmission = "";

                if (Module.Fields.FieldExists("FK700603") && cCommonMethods.IsDate(Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System]))
                {
                    startDateAdmission = Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.System];
                }

                // Checked after FK700603, so a date in FK700405 wins: with both holding dates,
                // FK700405's value is the one copied.
                if (Module.Fields.FieldExists("FK700405") && cCommonMethods.IsDate(Module.Fields["FK700405"].FieldElements[1][eFieldValueKey.System]))
                {
                    startDateAdmission = Module.Fields["FK700405"].FieldElements[1][eFieldValueKey.System];
                }

                // When neither field exists or holds a date, FK700506 is left as it was.
                if (cCommonMethods.IsDate(startDateAdmission))
                {
                    Module.Fields["FK700506"].FieldElements[1][eFieldValueKey.System] = startDateAdmission;
                }
            }
        }
        #endregion Entry Points

    }
}
