using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartIRRS01
    {
        public static void Execute(IModule module, long patientID)
        {
            // A patient ID of zero or less leaves the chart unfilled.
            if (patientID <= 0)
                return;

            // Get the CPI module based on the patient = patientID
            IModule cpi = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The key must be set before Fill, which loads the patient by it.
            cpi.ModuleDataAccess.RecordKey = patientID;
            cpi.Fill();

            // Park the patientID
            module.Fields["FK700305"].FieldElements[1][eFieldValueKey.Input] = patientID.ToString();

            // Defile the Resident fields if not already set based on CPI fields
            AssignInputValue(module, cpi, "FK700156", "FK1106");
            // Each field is copied only when the chart's value is still empty, so values already
            // entered are kept.
            AssignInputValue(module, cpi, "FK700154", "FK1103");
            AssignInputValue(module, cpi, "FK700153", "FK1104");
            AssignInputValue(module, cpi, "FK700152", "FK1105");
            AssignInputValue(module, cpi, "FK700155", "FK1124");
            AssignInputValue(module, cpi, "FK700752", "FK1509"); // Country of Birth
            AssignInputValue(module, cpi, "FK700753", "FK1119");
            AssignInputValue(module, cpi, "FK700252", "FK1109");
            AssignInputValue(module, cpi, "FK700302", "FK1202");
            AssignInputValue(module, cpi, "FK700303", "FK1203");
            AssignInputValue(module, cpi, "FK700304", "FK1204");
            AssignInputValue(module, cpi, "FK700408", "FK1021");

            // Gender
            AssignInputValueGender(module, cpi, "FK700202", "FK1113");

            // GenderID
            AssignInputValueGenderID(module, cpi, "FK700203", "FK1125");

            // Gender Other
            AssignInputValue(module, cpi, "FK700204", "FK1126");

            // Marital
            AssignInputValueMarital(module, cpi, "FK700254", "FK1115");

            // The patient module is closed and released only on the normal path. If an assignment
            // throws, it stays open.
            cpi.Close();
            module.CoreController.CloseModule(cpi);
        }

        /// <summary>
        /// Defaults a Visit field from a CPI field
        /// </summary>
        /// <param name="visitKey">Field key for Visit field</param>
        /// <param name="cpiKey">Field key for CPI field</param>
        private static void AssignInputValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // Note that this fails if the visit field is set to unknown or does not exist.
            if (visit.Fields.FieldExists(visitKey) && cpi.Fields.FieldExists(cpiKey) && visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.Input];
        }

        /// <summary>
        /// Defaults a Visit Gender field from a CPI field
        /// </summary>
        /// <param name="visitKey">Field key for Visit field</param>
        /// <param name="cpiKey">Field key for CPI field</param>
        private static void AssignInputValueGender(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // This field is indexed without an existence check, so a missing key throws. An
            // unmapped code leaves the field empty.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                string g = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
                switch (g)
                {
                    case "M":
                        g = "330112";//Male
                        break;
                    case "F":
                        g = "330111";//Female
                        break;
                    case "U":
                    case "O":
                        g = "330117";//Other
                        break;
                    default:
                        g = "";
                        break;
                }
                if (g.Length > 0)
                    visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = g;
            }
        }

        /// <summary>
        /// Defaults a Visit GenderID field from a CPI field
        /// </summary>
        /// <param name="visitKey">Field key for Visit field</param>
        /// <param name="cpiKey">Field key for CPI field</param>
        private static void AssignInputValueGenderID(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // The null-conditional only guards a null field. An unmapped code leaves the field
            // empty.
            if (visit.Fields[visitKey]?.FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                string g = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
                switch (g)
                {
                    case "W":
                        g = "330126";//Woman(Female)
                        break;
                    case "M":
                        g = "330127";//Male
                        break;
                    case "NB":
                        g = "330128";//Non-binary
                        break;
                    case "ASKD":
                        g = "330129";//Ask but details not available
                        break;
                    case "ASKU":
                        g = "330130";//Ask but choses not to answer
                        break;
                    case "NA":
                        g = "330123";//Not applicable
                        break;
                    case "UNK":
                        g = "330125";//Unknown
                        break;
                    default:
                        g = "";
                        break;
                }
                if (g.Length > 0)
                   visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = g;
            }
        }

        /// <summary>
        /// Defaults a Visit Marital field from a CPI field
        /// </summary>
        /// <param name="visitKey">Field key for Visit field</param>
        /// <param name="cpiKey">Field key for CPI field</param>
        private static void AssignInputValueMarital(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // An empty or unmapped code from the patient record leaves the field unchanged.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                string m = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
                switch (m)
                {
                    case "1":
                        m = "330131";//Single
                        break;
                    case "2":
                        m = "330132";//Married
                        break;
                    case "3":
                        m = "330134";//Widowed
                        break;
                    case "4":
                        m = "330136";//Other
                        break;
                    case "5":
                        m = "330135";//UnKnown
                        break;
                    case "6":
                        m = "330133";//Divorced
                        break;
                    default:
                        m = "";
                        break;
                }
                if (m.Length > 0)
                    visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Input] = m;
            }
        }
    }
}
