/*
 * On a positive occurrence with FK201522 displaying "Y", writes 26743 into FK201525's system value
 * for every report type. FA records also get the same value in FK201523 and FK201524. Field checks
 * are suspended around the writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_K4all : cFunction
    {
        public CCRS_Default_K4all(IModule module) : base(module, "CCRS_Default_K4all") { }
        public override void Execute(int occurrenceNumber)
        {
            if ((occurrenceNumber > 0) && (Module.Fields["FK201522"].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                string recType = Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType];

                Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                // For any report type other than FA, FK201523 and FK201524 keep whatever value
                // they had.
                if (recType == "FA")
                {
                    Module.Fields["FK201523"].FieldElements[1][eFieldValueKey.System] = "26743";
                    Module.Fields["FK201524"].FieldElements[1][eFieldValueKey.System] = "26743";
                }

                Module.Fields["FK201525"].FieldElements[1][eFieldValueKey.System] = "26743";

                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
