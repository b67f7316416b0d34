using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_K5all : cFunction
    {
        public CCRS_Default_K5all(IModule module) : base(module, "CCRS_Default_K5all") { }
        public override void Execute(int occurrenceNumber)
        {
            // A "Y" in FK201532 fills five items with 26748 on any record type. FK201535 to
            // FK201537 are filled only on FA records.
            if ((occurrenceNumber > 0) && (Module.Fields[cFields.eFields.FK201532.ToString()].FieldElements[1][eFieldValueKey.Display] == "Y"))
            {
                string recType = Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType];

                Module.Fields.SuspendChecks(eSuspendLevel.resLoad);
                Module.Fields[cFields.eFields.FK201533.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields[cFields.eFields.FK201534.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";

                if (recType == "FA")
                {
                    Module.Fields[cFields.eFields.FK201535.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                    Module.Fields[cFields.eFields.FK201536.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                    Module.Fields[cFields.eFields.FK201537.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                }

                Module.Fields[cFields.eFields.FK201538.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields[cFields.eFields.FK201539.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";
                Module.Fields[cFields.eFields.FK201540.ToString()].FieldElements[1][eFieldValueKey.System] = "26748";

                Module.Fields.SuspendChecks(eSuspendLevel.load);
            }
        }
    }
}
