/*
 * For FA records only, on a positive occurrence with FK201822 displaying "Y", writes 26832 into
 * the system values of the four fields FK201823 to FK201826. Field checks are suspended around the
 * writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_N3all : cFunction
    {
        public CCRS_Default_N3all(IModule module) : base(module, "CCRS_Default_N3all") { }
        public override void Execute(int occurrenceNumber)
        {
            // Report types other than FA return before the trigger field is read, so this rule
            // never touches them.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType] != "FA")
            {
                return;
            }

            if ((occurrenceNumber > 0) && (Module.Fields["FK201822"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201823"].FieldElements[1][eFieldValueKey.System] = "26832";
                Module.Fields["FK201824"].FieldElements[1][eFieldValueKey.System] = "26832";
                Module.Fields["FK201825"].FieldElements[1][eFieldValueKey.System] = "26832";
                Module.Fields["FK201826"].FieldElements[1][eFieldValueKey.System] = "26832";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
