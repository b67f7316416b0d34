/*
 * Gives a detail occurrence a default start date once a deficiency code is set: today plus the
 * profile's DeficiencyAddDays value, formatted by GetDateFormatWithBackSlash.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_SetDeficiencyDetailStartDate : cFunction
    {
        public DEF_SetDeficiencyDetailStartDate(IModule module) : base(module, "DEF_SetDetailStartDate")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetDefDetailStartDate(occurrenceNumber);
            }
        }
        private void SetDefDetailStartDate(int occurrenceNumber)
        {

            if (cCommonMethods.ParseInteger(Module.Fields["FK2070408"].FieldElements[occurrenceNumber][eFieldValueKey.System]) > 0)
            {
                long lRange = cCommonMethods.ParseLong(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DeficiencyAddDays));
                // The Description value is what gets tested, so an existing valid date is kept and
                // only a blank or unparseable one is replaced. With a range of 5, a date five days
                // from now is written; a range of 0 gives today.
                if (!cCommonMethods.IsDate(Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.Description]))
                {
                    Module.Fields["FK2070405"].FieldElements[occurrenceNumber][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now.AddDays(lRange));
                }
            }
        }
        private void AddLinkDeficiency(long linkDeficiencyCode)
        {
        }

    }
}
