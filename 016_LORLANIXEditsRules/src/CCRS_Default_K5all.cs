/*
 * On a positive occurrence with FK201532 displaying "Y", writes 26748 into the system values of
 * FK201533, FK201534 and FK201538 to FK201540 for every report type. FK201535 to FK201537 are
 * written only when the report type is FA. An FA record therefore gets eight fields set and any
 * other type five.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_K5all : cFunction
    {
        public CCRS_Default_K5all(IModule module) : base(module, "CCRS_Default_K5all") { }
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields["FK201532"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                string recType = Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType];

                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201533"].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields["FK201534"].FieldElements[1][eFieldValueKey.System] = "26748";

                // Each write targets a distinct field, so the FA-only block's place among the
                // shared writes does not change the result.
                if (recType == "FA")
                {
                    Module.Fields["FK201535"].FieldElements[1][eFieldValueKey.System] = "26748";
                    Module.Fields["FK201536"].FieldElements[1][eFieldValueKey.System] = "26748";
                    Module.Fields["FK201537"].FieldElements[1][eFieldValueKey.System] = "26748";
                }

                Module.Fields["FK201538"].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields["FK201539"].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields["FK201540"].FieldElements[1][eFieldValueKey.System] = "26748";

                // Checks are resumed only on this path, which is also the only path that suspended
                // them.
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
