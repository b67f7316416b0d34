/*
 * Writes a visit-history record's values back to the patient's central index record. Execute
 * returns early unless the patient ID is positive and cCheckLatestVisit agrees. Otherwise it loads
 * the patient and opens it for editing, overwrites the mapped patient fields, saves only when
 * IsUpdateValue is set, and releases the module. It reverses the copies in cDefaultChartVHST, but
 * FK1012, FK1013 and FK1014 are not written back.
 */
using C = LORLANIX.ClassInterfaces;
using Method = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartVHST
    {
        public static void Execute(C.IModule module, long patientID)
        {
            if (patientID <= 0)
                return;
            // cCheckLatestVisit receives the patient ID and the FK2050203 and FK2050204 values; a
            // false result leaves the patient record untouched.
            if (!cCheckLatestVisit.Execute(patientID, module.Fields["FK2050203"].FieldElements[1][C.eFieldValueKey.System], module.Fields["FK2050204"].FieldElements[1][C.eFieldValueKey.System]))
                return;

            C.IModule patientModule = module.CoreController.GetModule(C.eModuleOwner.System, C.eModuleID.CentralPatientIndex);
            patientModule.ModuleDataAccess.RecordKey = patientID;
            patientModule.Fill();
            // Edit follows Fill, so the loaded record is opened for changes before any field is
            // assigned.
            patientModule.Edit();

            AssignValue(module, patientModule, "FK2050107", "FK1017");
            AssignValue(module, patientModule, "FK2050311", "FK1106");
            AssignValue(module, patientModule, "FK2050308", "FK1103");
            AssignValue(module, patientModule, "FK2050309", "FK1104");
            AssignValue(module, patientModule, "FK2050310", "FK1105");
            AssignValue(module, patientModule, "FK2050306", "FK1109");
            AssignValue(module, patientModule, "FK2050307", "FK1509");
            AssignValue(module, patientModule, "FK2050302", "FK1202");
            AssignValue(module, patientModule, "FK2050303", "FK1203");

            AssignLookUp(module, patientModule, "FK2050305", "FK1113");
            AssignLookUp(module, patientModule, "FK2050304", "FK1204");

            // Save runs only when IsUpdateValue is true, while Close and CloseModule run either
            // way.
            if (patientModule.IsUpdateValue)
                patientModule.Save();
            patientModule.Close();
            module.CoreController.CloseModule(patientModule);
        }
        private static void AssignValue(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // Copies unconditionally, so a blank visit field also blanks the patient field, unlike
            // the default-chart direction, which fills only empty fields.
            cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System];
        }
        private static void AssignLookUp(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // The visit value is resolved against the patient field's lookup element, and the
            // result always replaces the patient value.
            string systemValue = Method.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System]);
            cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System] = systemValue;
        }
        private static string GetGenderSystemValue(C.IModule module)
        {
            // Unmatched codes, including an empty value, return "0".
            switch (module.Fields["FK2050305"].FieldElements[1][C.eFieldValueKey.System])
            {
                case "M":
                    return "31";
                case "F":
                    return "32";
                case "U":
                    return "33";
                case "O":
                    return "34";
                default:
                    return "0";
            }
        }
        private static string GetHCNProvinceSystemValue(C.IModule module)
        {
            // Each listed code maps to its own string; anything else returns "0".
            switch (module.Fields["FK2050304"].FieldElements[1][C.eFieldValueKey.System])
            {
                case "NL":
                    return "181";
                case "PE":
                    return "182";
                case "NS":
                    return "183";
                case "NB":
                    return "184";
                case "QC":
                    return "185";
                case "ON":
                    return "186";
                case "MB":
                    return "187";
                case "SK":
                    return "188";
                case "AB":
                    return "189";
                case "BC":
                    return "190";
                case "NT":
                    return "191";
                case "YT":
                    return "192";
                case "NU":
                    return "193";
                case "CA":
                    return "195";
                case "99":
                    return "194";
                default:
                    return "0";
            }
        }
    }
}
