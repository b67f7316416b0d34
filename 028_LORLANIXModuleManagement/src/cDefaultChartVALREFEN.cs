/*
 * Prefills a chart's patient fields from the central patient index. It loads the index record for
 * the patient ID into a system-owned module, then copies each mapped value where the user typed
 * nothing. It then closes and releases that module. Each call pairs a chart field key with an
 * index field key, and only occurrence 1 is touched.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartVALREFEN
    {
        public static void Execute(IModule module, long patientID)
        {
            // A zero or negative patient ID leaves every chart field untouched.
            if (patientID <= 0)
                return;

            // GetModule, setting RecordKey and Fill must run in this order so the index fields
            // hold the patient's stored values before they are read.
            IModule cpi = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            cpi.ModuleDataAccess.RecordKey = patientID;
            cpi.Fill();

            // FK100107 is always overwritten with the patient ID, unlike the fields below, which
            // keep any user input.
            module.Fields["FK100107"].FieldElements[1][eFieldValueKey.System] = patientID.ToString(); //hcn
            AssignInputValue(module, cpi, "FK100202", "FK1106"); //fullname
            AssignInputValue(module, cpi, "FK100203", "FK1103"); //mrm
            AssignInputValue(module, cpi, "FK100204", "FK1104"); //address
            AssignInputValue(module, cpi, "FK100205", "FK1105"); //city
            AssignInputValue(module, cpi, "FK100207", "FK1113"); //postalcode
            AssignInputValue(module, cpi, "FK100208", "FK1109"); //gender
            AssignInputValue(module, cpi, "FK100209", "FK1110"); //birth date
            AssignInputValue(module, cpi, "FK100212", "FK1509"); //hospital
            AssignInputValue(module, cpi, "FK100214", "FK1119"); //tel1
            AssignInputValue(module, cpi, "FK100110", "FK1202"); //phone
            AssignInputValue(module, cpi, "FK100111", "FK1203"); //workphone
            AssignInputValue(module, cpi, "FK100112", "FK1204"); //fax
            AssignInputValue(module, cpi, "FK100121", "FK1021"); //civil status

            // Close then CloseModule release the borrowed index module, so any new mapping must go
            // above these two calls.
            cpi.Close();
            module.CoreController.CloseModule(cpi);
        }

        /// <summary>
        /// Copies the index field's Display value, not its System value, into the chart field's
        /// System slot.
        /// </summary>
        private static void AssignInputValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // The copy happens only when the chart field's Input is an empty string, so a value
            // the user entered always wins.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input].Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Display];
        }
    }
}
