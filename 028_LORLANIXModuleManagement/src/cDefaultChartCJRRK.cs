/*
 * Copies patient details from the central patient index into a module's FK50xxx fields; PostNew
 * calls it with its parentID. Execute loads a System-owned CentralPatientIndex module by patient
 * id and stores the id in FK50121. It then fills each target only while the target is still blank,
 * then closes and releases the index module. Plain values are written to the target's Input
 * element, while gender and FK50114 are looked up with GetLookUpRecordID and stored as System
 * values. The two mapping methods convert display codes to system codes and return "0" when
 * nothing matches.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartCJRRK
    {
        public static void Execute(IModule module, long patientID)
        {
            // Any id of zero or below exits before the index module is opened, and no field
            // changes.
            if (patientID <= 0) { return; }

            IModule cpi = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The record key is assigned before Fill so that Fill loads this patient.
            cpi.ModuleDataAccess.RecordKey = patientID;
            cpi.Fill();

            // FK50121 receives the id regardless of what it held before.
            module.Fields["FK50121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            // FK50013 is copied only when the index's FK1013 parses to more than zero.
            if (cCommonMethods.ParseLong(cpi.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                AssignValue(module, cpi, "FK50013", "FK1013");
            }

            AssignValue(module, cpi, "FK50128", "FK1017");
            AssignValue(module, cpi, "FK50129", "FK1014");
            AssignValue(module, cpi, "FK50113", "FK1106");
            AssignValue(module, cpi, "FK50112", "FK1103");
            AssignValue(module, cpi, "FK50111", "FK1104");
            AssignValue(module, cpi, "FK50110", "FK1105");
            AssignValue(module, cpi, "FK50117", "FK1109");
            AssignValue(module, cpi, "FK50119", "FK1509");
            AssignValue(module, cpi, "FK50115", "FK1202");
            AssignValue(module, cpi, "FK50116", "FK1203");
            AssignLookUpGender(module, cpi, "FK50118", "FK1113");
            AssignLookUp(module, cpi, "FK50114", "FK1204");
            // Closes the module, then releases it through CloseModule, in that order.
            cpi.Close();
            module.CoreController.CloseModule(cpi);
        }

        /// <summary>
        /// Fills the target only when its trimmed Display text is empty, writing the index's System
        /// value into the Input element, so existing entries are kept.
        /// </summary>
        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Trim().Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
            }
        }

        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string lookUpRecordID;

            lookUpRecordID = cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Display]);
            // This test does not trim, unlike AssignValue, so a Display made only of spaces counts
            // as already filled.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = lookUpRecordID;
            }
        }

        /// <summary>
        /// Reads FK1113 from the index: "M" becomes "1", "F" becomes "2", and "O" or "U" becomes
        /// "ZZ". Any other value leaves an empty string, which is still passed to the lookup.
        /// </summary>
        private static void AssignLookUpGender(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string genderValue = "";
            string gender = cpi.Fields["FK1113"].FieldElements[1][eFieldValueKey.Display];
            switch (gender)
            {
                case "M":
                    genderValue = "1";
                    break;

                case "F":
                    genderValue = "2";
                    break;

                case "O":
                case "U":
                    genderValue = "ZZ";
                    break;
            }

            string lookUpRecordID = cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], genderValue);
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = lookUpRecordID;
            }
        }

        /// <summary>
        /// "U" and any unlisted code both return "0".
        /// </summary>
        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.Display])
            {
                case "M":
                    return "6061";

                case "F":
                    return "6062";

                case "O":
                    return "6063";

                case "U":
                    return "0";
            }

            return "0";
        }

        /// <summary>
        /// Some codes share a result: "NL" and "NF" both give "6041", and "99", "N/A", "-50", "-70"
        /// and "-90" all give "6055".
        /// </summary>
        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.Display])
            {
                case "NL":
                case "NF":
                    return "6041";

                case "PE":
                    return "6042";

                case "NS":
                    return "6043";

                case "NB":
                    return "6044";

                case "QC":
                    return "6045";

                case "ON":
                    return "6046";

                case "MB":
                    return "6047";

                case "SK":
                    return "6048";

                case "AB":
                    return "6049";

                case "BC":
                    return "6050";

                case "NT":
                    return "6051";

                case "YT":
                    return "6052";

                case "NU":
                    return "6053";

                case "CA":
                    return "6054";

                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90":
                    return "6055";
            }
            return "0";
        }
    }
}
