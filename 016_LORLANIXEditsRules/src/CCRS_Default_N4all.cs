using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_N4all : cFunction
    {
        public CCRS_Default_N4all(IModule module) : base(module, "CCRS_Default_N4all") { }
        /// <summary>
        /// This section applies only to FA records, and the fill runs only for a positive
        /// occurrence.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType] != "FA")
            {
                return;
            }

            // A "Y" in FK201842 writes 26837 into all twelve items FK201843 to FK201854. Checks
            // stay suspended to resLoad until the last write so the items are not validated one by
            // one.
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201842.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201843.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201844.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201845.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201846.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201847.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201848.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201849.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201850.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201851.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201852.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201853.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields[cFields.eFields.FK201854.ToString()].FieldElements[1][eFieldValueKey.System] = "26837";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
