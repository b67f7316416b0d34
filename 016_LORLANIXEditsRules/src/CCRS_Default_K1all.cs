/*
 * On a positive occurrence with FK201503 displaying "Y", writes 26728 into the system values of
 * FK201504 and FK201505. It also writes FK201506 when the report type is FA. All writes sit inside
 * a SuspendChecks(Disable) and SuspendChecks(Off) pair.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_K1all : cFunction
    {
        public CCRS_Default_K1all(IModule module) : base(module, "CCRS_Default_K1all") { }
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields["FK201503"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                // The report type is read only once the trigger holds, and its only effect is
                // whether FK201506 is filled.
                string recType = Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType];

                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201504"].FieldElements[1][eFieldValueKey.System] = "26728";
                Module.Fields["FK201505"].FieldElements[1][eFieldValueKey.System] = "26728";

                if (recType == "FA")
                {
                    Module.Fields["FK201506"].FieldElements[1][eFieldValueKey.System] = "26728";
                }

                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
