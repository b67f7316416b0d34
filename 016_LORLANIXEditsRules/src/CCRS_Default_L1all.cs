/*
 * For FA records only, on a positive occurrence with FK201603 displaying "Y", writes 26773 into
 * the system values of the six fields FK201604 to FK201609. Field checks are suspended by
 * SuspendChecks(Disable) before the writes and resumed by SuspendChecks(Off) after them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_L1all : cFunction
    {
        public CCRS_Default_L1all(IModule module) : base(module, "CCRS_Default_L1all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Any report type other than FA returns here before the occurrence or the trigger
            // field is read, so those records are never changed by this rule.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType] != "FA")
            {
                return;
            }

            if ((occurrenceNumber > 0) &&
                            (Module.Fields["FK201603"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201604"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields["FK201605"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields["FK201606"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields["FK201607"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields["FK201608"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields["FK201609"].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
