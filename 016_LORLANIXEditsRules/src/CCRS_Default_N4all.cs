/*
 * For FA records only, on a positive occurrence with FK201842 displaying "Y", writes 26837 into
 * the system values of the twelve fields FK201843 to FK201854. Field checks are suspended with
 * SuspendChecks(Disable) before the writes and resumed with SuspendChecks(Off) after them.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_N4all : cFunction
    {
        public CCRS_Default_N4all(IModule module) : base(module, "CCRS_Default_N4all") { }
        public override void Execute(int occurrenceNumber)
        {
            // The report-type test comes first, so a non-FA record returns even when FK201842
            // displays "Y".
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType] != "FA")
            {
                return;
            }

            // With an FA record, both a positive occurrence and a display value of exactly "Y" are
            // still needed before any field is written.
            if ((occurrenceNumber > 0) && (Module.Fields["FK201842"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201843"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201844"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201845"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201846"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201847"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201848"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201849"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201850"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201851"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201852"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201853"].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields["FK201854"].FieldElements[1][eFieldValueKey.System] = "26837";
                // Checks are resumed only after all twelve writes and only on the path that
                // suspended them.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
