/*
 * Copies patient identity fields from a chart visit module into the Central Patient Index record
 * for the same patient, but only when this visit is the patient's latest. Execute checks the visit
 * date in FK40122 through cCheckLatestVisit, then loads the CPI module for patientID and puts it
 * in edit mode. It copies plain values across and turns two coded fields into CPI lookup record
 * IDs. It saves only if something changed, then closes the module. Every read and write uses the
 * System value of element 1 of a field.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This class will save changes into CPI module for:
    /// M1 = FK40128
    /// व = FK40113
    /// FN = FK40112
    /// GN = FK40111
    /// DOB = FK40110
    /// Gender = FK40118
    /// HIN = FK40117
    /// Prov. of HC = FK40114
    /// Date of Discharge = FK40119
    /// </summary>
    internal static class cSaveChartCJRRH
    {
        public static void Execute(IModule module, long patientID)
        {
            // A patientID of zero or less has no CPI record to update, so nothing is loaded or
            // saved.
            if (patientID <= 0) return;
            // The visit time is passed as empty, so only the date in FK40122 decides whether this
            // visit is the latest; for an older visit the CPI record stays as it is.
            if (!cCheckLatestVisit.Execute(patientID: patientID, visitDate: module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System], visitTime: "")) return;

            // RecordKey must be set before Fill so the patient's row is loaded, and Edit must come
            // before the assignments so they count as changes.
            IModule cpiModule = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            cpiModule.ModuleDataAccess.RecordKey = patientID;
            cpiModule.Fill();
            cpiModule.Edit();

            // Plain copies: each visit field's System value overwrites the CPI field, even when
            // the visit value is empty.
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40128", cpiKey: "FK1017");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40113", cpiKey: "FK1106");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40112", cpiKey: "FK1103");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40111", cpiKey: "FK1104");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40110", cpiKey: "FK1105");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40117", cpiKey: "FK1109");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40119", cpiKey: "FK1509");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40115", cpiKey: "FK1202");
            AssignValue(visit: module, cpi: cpiModule, visitKey: "FK40116", cpiKey: "FK1203");

            // Gender and province of health card are coded differently in the two modules, so they
            // go through the CPI field's lookup list instead of being copied.
            AssignLookUpGender(visit: module, cpi: cpiModule, visitKey: "FK40118", cpiKey: "FK1113");
            AssignLookUp(visit: module, cpi: cpiModule, visitKey: "FK40114", cpiKey: "FK1204");

            // IsUpdateValue decides whether Save runs, so an unchanged record is not written;
            // Close and CloseModule run in both cases.
            if (cpiModule.IsUpdateValue)
                cpiModule.Save();
            cpiModule.Close();
            module.CoreController.CloseModule(cpiModule);
        }

        /// <summary>
        /// Copies element 1's System value as is, with no conversion or check.
        /// </summary>
        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        { 
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System];        
        }

        /// <summary>
        /// Uses the visit's System value as the key into the CPI field's lookup element and stores
        /// the record ID that comes back.
        /// </summary>
        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        { 
            string id = LORLANIX.Common.cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System]);
            
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = id;
        }

        /// <summary>
        /// Reads FK40118 directly and turns "1" into "M", "2" into "F" and "ZZ" into "O"; any other
        /// code leaves an empty string. That letter is then looked up in the CPI field. For
        /// example, "2" becomes "F", and the stored value is the ID of the CPI lookup entry that
        /// matches "F".
        /// </summary>
        private static void AssignLookUpGender(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string gender = "";
            switch (visit.Fields["FK40118"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    gender = "M";
                    break;
                case "2":
                    gender = "F";
                    break;
                case "ZZ":
                    gender = "O";
                    break;
                default:
                    break;
            }

            string id = LORLANIX.Common.cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], gender);
            
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = id;            
        }

        /// <summary>
        /// Maps the gender code in FK40118 to fixed System strings: "1" gives "31", "2" gives "32",
        /// "ZZ" gives "34", and anything else gives "0".
        /// </summary>
        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK40118"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    return "31";
                case "2":
                    return "32";
                case "ZZ":
                    return "34";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Maps the province code in FK40114 (two-letter codes, plus "CA" and "N/A") to fixed
        /// System strings in the range "181" to "195"; any code not listed, including an empty one,
        /// gives "0".
        /// </summary>
        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK40114"].FieldElements[1][eFieldValueKey.System])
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
                case "N/A":
                    return "194";
                default:
                    return "0";
            }
        }
    }
}
