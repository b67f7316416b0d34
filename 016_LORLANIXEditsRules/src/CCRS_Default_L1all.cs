using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_L1all : cFunction
    {
        public CCRS_Default_L1all(IModule module) : base(module, "CCRS_Default_L1all") { }
        /// <summary>
        /// This section applies only to FA records. Other types return before the "all same" flag
        /// is read.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType] != "FA")
            {
                return;
            }

            // A "Y" in FK201603 fills the six items FK201604 to FK201609 with 26773, with checks
            // held at resLoad while they are written.
            if ((occurrenceNumber > 0) &&
                            (Module.Fields[cFields.eFields.FK201603.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201604.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields[cFields.eFields.FK201605.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields[cFields.eFields.FK201606.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields[cFields.eFields.FK201607.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields[cFields.eFields.FK201608.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields[cFields.eFields.FK201609.ToString()].FieldElements[1][eFieldValueKey.System] = "26773";
                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
