/*
 * Seeds a new visit-history record from the patient's central index record. Execute loads the
 * patient through the core controller, writes the patient ID into FK2050106, and copies a set of
 * patient fields across. Each copy fills only a visit field that is still empty, so values already
 * entered are kept. The patient module is filled before any reads, and at the end it is closed and
 * released through CloseModule.
 */
using C = LORLANIX.ClassInterfaces;
using Method = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartVHST
    {
        public static void Execute(C.IModule module, long patientID)
        {
            // A patient ID of zero or less returns before any module is opened, leaving the visit
            // fields unchanged.
            if (patientID <= 0)
                return;

            C.IModule patientModule = module.CoreController.GetModule(C.eModuleOwner.System, C.eModuleID.CentralPatientIndex);
            // RecordKey is set before Fill so that Fill reads the chosen patient.
            patientModule.ModuleDataAccess.RecordKey = patientID;
            patientModule.Fill();

            module.Fields["FK2050106"].FieldElements[1][C.eFieldValueKey.System] = patientID.ToString();
            // FK1012 and FK1013 are copied only when they parse to a positive number. For example,
            // a "0" in FK1012 leaves FK2050104 as it was instead of copying the zero.
            if (Method.ParseLong(patientModule.Fields["FK1012"].FieldElements[1][C.eFieldValueKey.System]) > 0)
                AssignValue(module, patientModule, "FK2050104", "FK1012");
            if (Method.ParseLong(patientModule.Fields["FK1013"].FieldElements[1][C.eFieldValueKey.System]) > 0)
                AssignValue(module, patientModule, "FK2050105", "FK1013");
            // The remaining pairs are copied without a value check on the patient side, but
            // AssignValue still skips any visit field that already has a value.
            AssignValue(module, patientModule, "FK2050107", "FK1017");
            AssignValue(module, patientModule, "FK2050108", "FK1014");
            AssignValue(module, patientModule, "FK2050311", "FK1106");
            AssignValue(module, patientModule, "FK2050308", "FK1103");
            AssignValue(module, patientModule, "FK2050309", "FK1104");
            AssignValue(module, patientModule, "FK2050310", "FK1105");
            AssignValue(module, patientModule, "FK2050306", "FK1109");
            AssignValue(module, patientModule, "FK2050307", "FK1509");
            AssignValue(module, patientModule, "FK2050302", "FK1202");
            AssignValue(module, patientModule, "FK2050303", "FK1203");
            // These two go through a lookup, so the patient's stored value is turned into a record
            // ID of the visit field's lookup before it is assigned.
            AssignLookUp(module, patientModule, "FK2050305", "FK1113");
            AssignLookUp(module, patientModule, "FK2050304", "FK1204");

            // The patient module is closed and then released through the controller that supplied
            // it.
            patientModule.Close();
            module.CoreController.CloseModule(patientModule);
        }
        private static void AssignValue(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // Because of Trim, a value made only of spaces counts as empty here and is
            // overwritten.
            if (visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System].Trim().Length == 0)
                visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System];
        }
        private static void AssignLookUp(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // The patient's raw value is resolved against the visit field's element. Unlike
            // AssignValue, the emptiness test has no Trim, so a visit field holding only spaces
            // keeps its value.
            string systemValue = Method.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System]);
            if (visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System].Length == 0)
                visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System] = systemValue;
        }
        private static string GetGenderSystemValue(C.IModule module)
        {
            // Maps the code in FK1113 to a fixed string; any unmatched code, including an empty
            // one, returns "0".
            switch (module.Fields["FK1113"].FieldElements[1][C.eFieldValueKey.System])
            {
                case "M":
                    return "7221";
                case "F":
                    return "7222";
                case "U":
                    return "7223";
                case "O":
                    return "7224";
                default:
                    return "0";
            }
        }
        private static string GetHCNProvinceSystemValue(C.IModule module)
        {
            // Several codes share one result, as NL and NF do, and anything unmatched returns "0".
            switch (module.Fields["FK1204"].FieldElements[1][C.eFieldValueKey.System])
            {
                case "NL":
                case "NF":
                    return "7201";
                case "PE":
                    return "7202";
                case "NS":
                    return "7203";
                case "NB":
                    return "7204";
                case "QC":
                    return "7205";
                case "ON":
                    return "7206";
                case "MB":
                    return "7207";
                case "SK":
                    return "7208";
                case "AB":
                    return "7209";
                case "BC":
                    return "7210";
                case "NT":
                    return "7211";
                case "YT":
                    return "7212";
                case "NU":
                    return "7213";
                case "CA":
                    return "7215";
                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90":
                    return "7214";
                default:
                    return "0";
            }
        }
    }
}
