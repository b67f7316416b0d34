/*
 * For records whose ambulatory care group setting is DS, copies the FK30210 date on occurrence 1
 * into both FK30804 and FK30820 on occurrence 1, overwriting what they held.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_DefaultIntervStartDate : cFunction
    {
        public NACRS_DefaultIntervStartDate(IModule module) : base(module, "NACRS_DefaultIntervStartDate")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // NACRS_SetAmbulatoryCareGroup writes this setting, so it has to run first for the
            // check to see the current group.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup] != "DS")
            {
                return;
            }

            string effectiveDate = Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System];
            if (occurrenceNumber > 0 && cCommonMethods.IsDate(effectiveDate))
            {
                Module.Fields["FK30804"].FieldElements[1][eFieldValueKey.System] = effectiveDate;
                Module.Fields["FK30820"].FieldElements[1][eFieldValueKey.System] = effectiveDate;
            }
        }
    }
}
