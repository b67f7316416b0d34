/*
 * When given a positive patient ID, loads a system-owned CentralPatientIndex module for that
 * patient and writes the ID into FK300103. It then copies a fixed set of that module's values into
 * the visit module's Default slots, only for fields whose Display value is still empty, and
 * finally closes and releases the loaded module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartMHRSA
    {
        public static void Execute(IModule module, long patientID)
        {
            if (patientID <= 0)
            {
                return;
            }
            // The patient key must be set before Fill so that the right record is loaded.
            IModule cmp = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            cmp.ModuleDataAccess.RecordKey = patientID;
            cmp.Fill();

            module.Fields["FK300103"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            AssignInputValue(module, cmp, "FK300204", "FK1106");
            AssignInputValue(module, cmp, "FK300201", "FK1103");
            AssignInputValue(module, cmp, "FK300203", "FK1104");
            AssignInputValue(module, cmp, "FK300202", "FK1105");
            AssignInputValue(module, cmp, "FK300302", "FK1113");
            AssignInputValue(module, cmp, "FK300331", "FK1125");
            AssignInputValue(module, cmp, "FK300303", "FK1109");
            AssignInputValue(module, cmp, "FK300304", "FK1110");
            AssignInputValue(module, cmp, "FK300410", "FK1509");
            AssignInputValue(module, cmp, "FK300208", "FK1202");
            AssignInputValue(module, cmp, "FK300209", "FK1203");
            AssignInputValue(module, cmp, "FK300206", "FK1204");
            AssignInputValueMarital(module, cmp, "FK300305", "FK1115");
            AssignInputValueCountry(module, cmp, "FK300205", "FK1508");

            // The module is closed first and then handed back to the core controller.
            cmp.Close();
            module.CoreController.CloseModule(cmp);
        }

        /// <summary>
        /// Copies the source System value into the target's Default slot, not its System slot, and
        /// only when the target shows nothing.
        /// </summary>
        private static void AssignInputValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Default] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
            }
        }


        /// <summary>
        /// Reads the source Display value and renumbers it: "2" becomes "3", "3" becomes "4", "4"
        /// becomes "6" and "6" becomes "2". Any other value, for example "5", is copied unchanged.
        /// </summary>
        private static void AssignInputValueMarital(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                string value = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Display];
                switch (value)
                {
                    case "2"://divoree
                        value = "3";
                        break;
                    case "3":// marrried
                        value = "4";
                        break;
                    case "4"://default
                        value = "6";
                        break;
                    case "6":// single
                        value = "2";
                        break;
                }
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Default] = value;
            }
        }

        /// <summary>
        /// Only the values "1" through "4" are copied; any other source value leaves the target
        /// Default untouched.
        /// </summary>
        private static void AssignInputValueCountry(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                string value = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Display];
                if (value == "1" || value == "2" || value == "3" || value == "4")
                {
                    visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Default] = value;
                }
            }
        }

    }
}
