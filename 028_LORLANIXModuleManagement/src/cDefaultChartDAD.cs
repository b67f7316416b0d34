/*
 * Prefills a chart module from the patient's central patient index (CPI) record. Execute opens the
 * CPI system module, loads it by patient ID and stamps that ID into FK10020. It then copies each
 * CPI value into the matching chart field, through AssignValue for plain values and AssignLookUp
 * for coded ones. Finally it closes and releases the CPI module. Neither helper overwrites a chart
 * field that already shows a value.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartDAD
    {
        public static void Execute(IModule module, long patientID)
        {
            // A zero or negative ID means no patient is chosen, so nothing is opened or written.
            if (patientID <= 0) return;

            // The CPI module obtained here is closed and handed back through CloseModule at the
            // end of this method.
            IModule cp = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            cp.ModuleDataAccess.RecordKey = patientID;
            cp.Fill();

            // The patient ID is written unconditionally, overwriting any earlier value;
            // cSaveChartDAD later reads this field to find the record to update.
            module.Fields["FK10020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            // FK10012 and FK10013 are copied only when ParseLong of the CPI value gives more than
            // zero; otherwise the chart field keeps whatever it has.
            if (cCommonMethods.ParseLong(cp.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]) > 0)
                AssignValue(module, cp, "FK10012", "FK1012");

            if (cCommonMethods.ParseLong(cp.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0)
                AssignValue(module, cp, "FK10013", "FK1013");

            // Plain values copy the system value across as it is. The visit field is filled only when
            // its FormattedValue is blank after trimming.
            AssignValue(module,cp, "FK10025", "FK1017");
            AssignValue(module,cp, "FK10033", "FK1014");
            AssignValue(module,cp, "FK10505", "FK1018");
            AssignValue(module,cp, "FK10118", "FK1106");
            AssignValue(module,cp, "FK10115", "FK1103");
            AssignValue(module,cp, "FK10116", "FK1104");
            AssignValue(module,cp, "FK10117", "FK1105");
            AssignValue(module,cp, "FK10109", "FK1109");
            AssignValue(module,cp, "FK10104", "FK1509");
            AssignValue(module,cp, "FK10105", "FK1119");
            AssignValue(module,cp, "FK10102", "FK1202");
            AssignValue(module,cp, "FK10103", "FK1203");
            AssignValue(module, cp, "FK10704", "FK1504");
            AssignValue(module, cp, "FK10705", "FK1505");
            // Coded fields go through AssignLookUp instead, which turns the CPI display code into
            // a lookup record ID for the chart field.
            AssignLookUp(module, cp, "FK10106", "FK1113");
            AssignLookUp(module, cp, "FK10113", "FK1110");
            AssignLookUp(module, cp, "FK10114", "FK1115");
            AssignLookUp(module, cp, "FK10107", "FK1204");
            AssignLookUp(module, cp, "FK10512", "FK1021");
            AssignLookUp(module, cp, "FK10121", "FK1122");
            AssignLookUp(module, cp, "FK10122", "FK1123");

            // Close comes before CloseModule, and the CPI module is not touched after this.
            cp.Close();
            module.CoreController.CloseModule(cp);
        }

        /// <summary>
        /// For example, a Display of two spaces counts as blank, so the CPI System value is copied;
        /// a Display of "X" keeps the chart's own value.
        /// </summary>
        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Trim().Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
        }

        /// <summary>
        /// Resolves the CPI Display code against the chart field element with GetLookUpRecordID,
        /// then writes the result to System only when the chart Display is exactly empty. Unlike
        /// AssignValue there is no trim, so a Display of only spaces blocks the copy. The lookup
        /// runs even when its result is discarded.
        /// </summary>
        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string value = cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Display]);

            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = value;
        }

        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.Display])
            {
                case "M": return "1021";
                case "F": return "1022";
                case "U": return "1023";
                case "O": return "1024";
                default:  return "0";
            }
        }

        private static string GetBirthdateEstimateSystemValue(IModule module)
        {
            switch (module.Fields["FK1110"].FieldElements[1][eFieldValueKey.Display])
            {
                case "Y": return "1081";
                case "":  return "1082";
                default:  return "0";
            }
        }

        private static string GetMaritalStatusSystemValue(IModule module)
        {
            switch (module.Fields["FK1115"].FieldElements[1][eFieldValueKey.Display])
            {
                case "1": return "1091";
                case "2": return "1092";
                case "3": return "1093";
                case "4": return "1094";
                case "5": return "1095";
                case "6": return "1096";
                case "7": return "1097";
                default:  return "0";
            }
        }

        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.Display])
            {
                case "NL":
                case "NF":   return "1031";
                case "PE":   return "1032";
                case "NS":   return "1033";
                case "NB":   return "1034";
                case "QC":   return "1035";
                case "ON":   return "1036";
                case "MB":   return "1037";
                case "SK":   return "1038";
                case "AB":   return "1039";
                case "BC":   return "1040";
                case "NT":   return "1041";
                case "YT":   return "1042";
                case "NU":   return "1043";
                case "CA":   return "1045";
                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90":
                    return "1044";
                default: return "0";
            }
        }

        private static string GetSensitivityLevelSystemValue(IModule module)
        {
            switch (module.Fields["FK1021"].FieldElements[1][eFieldValueKey.Display])
            {
                case "0": return "1221";
                case "1": return "1222";
                case "2": return "1223";
                case "3": return "1224";
                case "4": return "1225";
                case "5": return "1226";
                default:  return "0";
            }
        }

    }
}
