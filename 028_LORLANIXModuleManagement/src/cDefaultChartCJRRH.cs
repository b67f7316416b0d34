/*
 * Fills a module's patient fields from the central patient index. Execute opens a System-owned
 * CentralPatientIndex module and loads it by patient id. It then writes the id into FK40121 and
 * copies each source value into its FK40xxx target only while that target is still blank. Finally
 * it closes the index module and releases it through the core controller. Plain values go into the
 * target's Input element, while gender and FK40114 are resolved through GetLookUpRecordID and
 * stored as System values. The two mapping methods turn display codes into system codes and return
 * "0" for anything unmatched.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartCJRRH
    {
        public static void Execute(IModule module, long patientID)
        {
            // A zero or negative id returns before the index module is opened, so nothing is
            // written.
            if (patientID <= 0) { return; }

            IModule cpi = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The key must be set before Fill so that this patient is the one loaded.
            cpi.ModuleDataAccess.RecordKey = patientID;
            cpi.Fill();

            // The id is written even when the target already holds one.
            module.Fields["FK40121"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            // FK40013 is copied only when the index's FK1013 parses to a value above zero.
            if (cCommonMethods.ParseLong(cpi.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                AssignValue(module, cpi, "FK40013", "FK1013");
            }

            AssignValue(module, cpi, "FK40128", "FK1017");
            AssignValue(module, cpi, "FK40129", "FK1014");
            AssignValue(module, cpi, "FK40113", "FK1106");
            AssignValue(module, cpi, "FK40112", "FK1103");
            AssignValue(module, cpi, "FK40111", "FK1104");
            AssignValue(module, cpi, "FK40110", "FK1105");
            AssignValue(module, cpi, "FK40117", "FK1109");
            AssignValue(module, cpi, "FK40119", "FK1509");
            AssignValue(module, cpi, "FK40115", "FK1202");
            AssignValue(module, cpi, "FK40116", "FK1203");
            AssignLookUpGender(module, cpi, "FK40118", "FK1113");
            AssignLookUp(module, cpi, "FK40114", "FK1204");
            // Closes the module first and then releases it through CloseModule.
            cpi.Close();
            module.CoreController.CloseModule(cpi);
        }

        /// <summary>
        /// Never overwrites: the target is filled only when its Display text is empty after
        /// trimming, and the source System value goes into the Input element.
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
            // Unlike AssignValue, this test does not trim, so a Display made only of spaces counts
            // as filled.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = lookUpRecordID;
            }
        }

        /// <summary>
        /// Turns the index's FK1113 display into lookup text: "M" becomes "1", "F" becomes "2", and
        /// "O" or "U" becomes "ZZ". Anything else becomes an empty string, which is still resolved
        /// against the target field's lookup.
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
        /// "U" returns "0", the same as an unmatched code.
        /// </summary>
        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.Display])
            {
                case "M":
                    return "5061";

                case "F":
                    return "5062";

                case "O":
                    return "5063";

                case "U":
                    return "0";
            }

            return "0";
        }

        /// <summary>
        /// Some codes share a result: "NL" and "NF" both give "5041", and "99", "N/A", "-50", "-70"
        /// and "-90" all give "5055".
        /// </summary>
        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.Display])
            {
                case "NL":
                case "NF":
                    return "5041";

                case "PE":
                    return "5042";

                case "NS":
                    return "5043";

                case "NB":
                    return "5044";

                case "QC":
                    return "5045";

                case "ON":
                    return "5046";

                case "MB":
                    return "5047";

                case "SK":
                    return "5048";

                case "AB":
                    return "5049";

                case "BC":
                    return "5050";

                case "NT":
                    return "5051";

                case "YT":
                    return "5052";

                case "NU":
                    return "5053";

                case "CA":
                    return "5054";

                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90":
                    return "5055";
            }
            return "0";
        }
    }
}
