/*
 * Acts only on records of report type QA or FA and returns at once for any other type. For
 * interface-owned modules, HandleInterfacedLogic sends FA records to one check and QA records to
 * another. For other modules, a positive occurrence with FK201432 displaying "0" goes to
 * ClearFieldValues. That method always empties FK201433's system value and, for FA, also the ten
 * J3Fields.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_J2a : cFunction
    {
        /// <summary>
        /// The ten field keys that FA records clear together; both the FA check and ClearJ3Fields
        /// walk this list.
        /// </summary>
        private static readonly string[] J3Fields = new[]
        {
            "FK201442", "FK201443", "FK201444", "FK201445", "FK201446",
            "FK201447", "FK201448", "FK201449", "FK201450", "FK201451"
        };

        public CCRS_Default_J2a(IModule module) : base(module, "CCRS_Default_J2a") { }

        public override void Execute(int occurrenceNumber)
        {
            string recType = Module.ModuleElement.RecordElement[eRecordSettingKey.ReportType];

            if (recType != "QA" && recType != "FA")
            {
                return;
            }

            // Interface-owned modules also run at occurrence zero, while the branch below needs a
            // positive occurrence and a non-interface owner, so at most one branch runs per call.
            if (occurrenceNumber >= 0 && Module.ModuleOwner == eModuleOwner.Interface)
            {
                HandleInterfacedLogic(recType);
            }

            if (occurrenceNumber > 0 && Module.ModuleOwner != eModuleOwner.Interface && Module.Fields["FK201432"].FieldElements[1][eFieldValueKey.Display] == "0")
            {
                ClearFieldValues(recType);
            }
        }

        private void HandleInterfacedLogic(string recType)
        {
            if (recType == "FA")
            {
                HandleFAInterfacedLogic();
            }
            else if (recType == "QA")
            {
                HandleQAInterfacedLogic();
            }
        }

        private void HandleFAInterfacedLogic()
        {
            // Any stops at the first J3 field whose system value is neither empty nor "0". The J3
            // fields are cleared only if such a field exists and FK201432 displays "0".
            if (J3Fields.Any(fieldKey => !string.IsNullOrEmpty(Module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System]) && Module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System] != "0") && Module.Fields["FK201432"].FieldElements[1][eFieldValueKey.Display] == "0")
            {
                ClearJ3Fields();
                if (string.IsNullOrEmpty(Module.Fields["FK201432"].FieldElements[1][eFieldValueKey.Display]))
                {
                    Module.Fields["FK201433"].FieldElements[1][eFieldValueKey.Display] = "";
                }
            }
        }

        private void HandleQAInterfacedLogic()
        {
            // An empty display value in FK201432 counts the same as "0", and either blanks
            // FK201433's display value.
            if (string.IsNullOrEmpty(Module.Fields["FK201432"].FieldElements[1][eFieldValueKey.Display]) || Module.Fields["FK201432"].FieldElements[1][eFieldValueKey.Display] == "0")
            {
                Module.Fields["FK201433"].FieldElements[1][eFieldValueKey.Display] = "";
            }
        }

        private void ClearFieldValues(string recType)
        {
            // The non-interface path clears the system value, while the QA interface path blanks
            // the display value instead.
            Module.Fields["FK201433"].FieldElements[1][eFieldValueKey.System] = "";
            if (recType == "FA")
            {
                ClearJ3Fields();
            }
        }

        private void ClearJ3Fields()
        {
            foreach (string field in J3Fields)
            {
                Module.Fields[field].FieldElements[1][eFieldValueKey.System] = "";
            }
        }
    }
}
