/*
 * Copies demographic values from the patient's central index record into a new record's fields. It
 * opens the index module under System ownership, loads it by patient ID, copies each source field
 * only where the target is still empty, and resolves two coded values through a lookup. It then
 * closes the index module. Two private helpers map gender and province codes to system values.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    static internal class cDefaultChartZENVAFEN
    {
        static public void Execute(IModule module, long patientID)
        {
            // Returns without touching the module when patientID is zero or negative. Otherwise
            // FK400020 is overwritten with the ID unconditionally, unlike the other fields.
            if (patientID <= 0)
                return;

            IModule chart = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            chart.ModuleDataAccess.RecordKey = patientID;
            chart.Fill();

            module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            // Region and hospital are copied only when the index holds a positive ID, so a zero
            // index value leaves the target as it was.
            if (cCommonMethods.ParseLong(chart.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]) > 0)
                AssignValue(module, chart, "FK400012", "FK1012");

            if (cCommonMethods.ParseLong(chart.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0)
                AssignValue(module, chart, "FK400013", "FK1013");

            AssignValue(module, chart, "FK400025", "FK1017");
            AssignValue(module, chart, "FK400033", "FK1014");
            AssignValue(module, chart, "FK400105", "FK1106");
            AssignValue(module, chart, "FK400102", "FK1103");
            AssignValue(module, chart, "FK400103", "FK1104");
            AssignValue(module, chart, "FK400104", "FK1105");
            AssignValue(module, chart, "FK400109", "FK1109");
            AssignValue(module, chart, "FK400115", "FK1509");
            AssignValue(module, chart, "FK400118", "FK1202");
            AssignValue(module, chart, "FK400119", "FK1203");

            // Lookup fields store the record ID that GetLookUpRecordID resolves from the index
            // value, not the raw index value.
            AssignLookUp(module, chart, "FK400106", "FK1113");

            // Patient HCN

            AssignLookUp(module, chart, "FK400117", "FK1204");

            // Both calls release the index module obtained from GetModule above.
            chart.Close();
            module.CoreController.CloseModule(chart);
        }

        /// <summary>
        /// Fills the target only when its value is empty after trimming, so entered values are
        /// kept; whitespace-only counts as empty.
        /// </summary>
        static private void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
        }

        /// <summary>
        /// The lookup runs even when the target already has a value. The result is written only
        /// when the target is exactly empty, so here whitespace counts as a value, unlike in
        /// AssignValue.
        /// </summary>
        static private void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string recordID = cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System]);

            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = recordID;
        }

        /// <summary>
        /// Maps the single-letter code in FK1113 of the given module to a system value; any other
        /// code gives "0".
        /// </summary>
        static private string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.System])
            {
                case "M": return 7221.ToString();
                case "F": return 7222.ToString();
                case "U": return 7223.ToString();
                case "O": return 7224.ToString();
            }

            return "0";
        }

        /// <summary>
        /// Maps the code in FK1204 to a system value. NL and NF share one value, the five codes
        /// from 99 to -90 share 7214, and anything unlisted gives "0".
        /// </summary>
        static private string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.System])
            {
                case "NL":
                case "NF": return 7201.ToString();
                case "PE": return 7202.ToString();
                case "NS": return 7203.ToString();
                case "NB": return 7204.ToString();
                case "QC": return 7205.ToString();
                case "ON": return 7206.ToString();
                case "MB": return 7207.ToString();
                case "SK": return 7208.ToString();
                case "AB": return 7209.ToString();
                case "BC": return 7210.ToString();
                case "NT": return 7211.ToString();
                case "YT": return 7212.ToString();
                case "NU": return 7213.ToString();
                case "CA": return 7215.ToString();
                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90": return 7214.ToString(); // submitted with UnknownCode
            }

            return "0";
        }
    }
}
