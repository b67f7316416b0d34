/*
 * Prefills a visit module from the patient's central index record. Execute loads the patient
 * module by key, stores the patient id in the visit, then copies each mapped patient field's
 * system value into the input value of the matching visit field. It then closes and releases the
 * patient module. Visit fields that already hold a system value are left unchanged.
 */
using System.Windows.Forms;
using LORLANIX;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System.Linq;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    static class cDefaultChartIRRS
    {
        /// <summary>
        /// Default IRRS information for new IRRS form if populating from CPI record
        /// </summary>
        /// <param name="module">IModule - The visit medical abstract</param>
        /// <param name="patientID">Long - the patient core id to assign inputs to the visit module</param>
        public static void Execute(IModule module, long patientID)
        {
            if (patientID <= 0) //temp solution to prevent crashing (if fix not available for inputsoftware/software) 
                return;

            //Get Patient record
            IModule itemPatient = (IModule)module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The record key must be set before Fill so that Fill loads this patient's record.
            itemPatient.ModuleDataAccess.RecordKey = patientID;
            itemPatient.Fill();


            // The id is written as a system value, unlike the copied fields, which go into input
            // values.
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            //assign inputs
            AssignInputValue(module, itemPatient, "FK700156", "FK1106");
            AssignInputValue(module, itemPatient, "FK700154", "FK1103");
            AssignInputValue(module, itemPatient, "FK700153", "FK1104");
            AssignInputValue(module, itemPatient, "FK700152", "FK1105");

            AssignInputValue(module, itemPatient, "FK700752", "FK1509");

            AssignInputValue(module, itemPatient, "FK700202", "FK1113");
            AssignInputValue(module, itemPatient, "FK700252", "FK1109");
            AssignInputValue(module, itemPatient, "FK700302", "FK1202");
            AssignInputValue(module, itemPatient, "FK700303", "FK1203");
            AssignInputValue(module, itemPatient, "FK700304", "FK1204");

            AssignInputValue(module, itemPatient, "FK700408", "FK1021");

            // Close and release happen only after every copy, because the copies read from the
            // patient module.
            itemPatient.Close();
            module.CoreController.CloseModule(itemPatient);

        }

        private static void AssignInputValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // An empty system value is the only case that gets overwritten. The patient value
            // lands in the input slot, so the stored system value stays as it was.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
        }

        private static void AssignInputValueMarital(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                string t = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
                // This maps the patient's code before assigning it: "4" and "5" swap places and
                // "7" becomes "9". Any other code, including an empty one, passes through
                // unchanged.
                switch (t)
                {
                    case "4":
                        t = "5";
                        break;
                    case "5":
                        t = "4";
                        break;
                    case "7":
                        t = "9";
                        break;
                }
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = t;
            }
        }
    }
}
