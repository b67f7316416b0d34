/*
 * Fills in day counts for one detail occurrence from its FK2070405 and FK2070406 dates. Execute
 * ignores occurrence numbers of zero or below. When both values are dates, CalculateDetailDays
 * writes their day difference to FK2070407, sets FK2070414 and may stamp the current user ID into
 * FK2070413. Otherwise, unless element 1 of FK2070503 shows "8", it sets FK2070414 to "7" and
 * either counts from the start date alone or clears FK2070407.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_CalculateDetailDays : cFunction
    {
        public DEF_CalculateDetailDays(LORLANIX.ClassInterfaces.IModule module) : base(module, "DEF_DetailDays") {}
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                CalculateDetailDays(occurrenceNumber);
            }
        }

        private void CalculateDetailDays(int occurrenceNumber)
        {
            // Every path that writes a count turns a zero difference into 1, so "0" is never
            // written from here.
            long detailDays = 0L;
            // Both dates are read from SystemValue.
            if (Common.cCommonMethods.IsDate(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System]) && Common.cCommonMethods.IsDate(Module.Fields["FK2070406"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
            {
                detailDays = (long)Common.cCommonMethods.DateDiffDays(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System], Module.Fields["FK2070406"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                // A negative difference stops here, so FK2070407, FK2070414 and FK2070413 all keep
                // their earlier values.
                if (detailDays < 0)
                {
                    return;
                }
                // Same-day dates count as one day: a difference of 0 is stored as "1", while a
                // difference of 5 is stored as "5".
                if (detailDays == 0)
                {
                    detailDays = 1L;
                }
                Module.Fields["FK2070407"].FieldElements[occurrenceNumber][eFieldValueKey.System] = detailDays.ToString();
                Module.Fields["FK2070414"].FieldElements[occurrenceNumber][eFieldValueKey.Display] = "8";
                long userId = Module.CoreController.CoreControlDetail.User.UserID;
                // FK2070413 is left alone when its Display value parses above 10 or the user ID is
                // 1, 2, 3, 4, 6 or 7. Otherwise, for example user 12 with an FK2070413 value of 3,
                // it becomes "12".
                if (Common.cCommonMethods.ParseLong(Module.Fields["FK2070413"].FieldElements[occurrenceNumber][eFieldValueKey.Display]) > 10 || userId == 1 || userId == 2 || userId == 3 || userId == 4 || userId == 6 || userId == 7)
                {
                    return;
                }
                Module.Fields["FK2070413"].FieldElements[occurrenceNumber][eFieldValueKey.Display] = Module.CoreController.CoreControlDetail.User.UserID.ToString();
            }
            else
            {
                // Element 1 of FK2070503 is read whatever the occurrence is; when it equals "8",
                // nothing in this occurrence changes.
                if (Module.Fields["FK2070503"].FieldElements[1][eFieldValueKey.Display] != "8")
                {
                    Module.Fields["FK2070414"].FieldElements[occurrenceNumber][eFieldValueKey.Display] = "7";
                    if (Common.cCommonMethods.IsDate(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System]) && !Common.cCommonMethods.IsDate(Module.Fields["FK2070406"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                    {
                        // Only the start date is a date here, so the other end of the span is
                        // whatever GetDateFormatWithBackSlash returns. The same negative and zero
                        // rules apply.
                        detailDays = (long)Common.cCommonMethods.DateDiffDays(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System], Common.cCommonMethods.GetDateFormatWithBackSlash());
                        if (detailDays < 0)
                        {
                            return;
                        }
                        if (detailDays == 0)
                        {
                            detailDays = 1L;
                        }
                        Module.Fields["FK2070407"].FieldElements[occurrenceNumber][eFieldValueKey.System] = detailDays.ToString();
                    }
                    else
                    {
                        // Reached when the start date is not a date, so any earlier count is wiped
                        // to an empty string.
                        Module.Fields["FK2070407"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "";
                    }
                }
            }
        }
    }
}
