/*
 * Copies demographic data from a visit module onto the patient's record in the central patient
 * index module. Execute stops early for a non-positive patient ID, or when
 * cCheckLatestVisit.Execute rejects the visit's FK30210 and FK30211 values. Otherwise it opens the
 * CentralPatientIndex module through the core controller, loads and edits that patient, and pushes
 * the fields across: plain fields through AssignValue and coded fields through AssignLookUp. The
 * visit's disposition code then decides whether the mortality fields are set or cleared. The
 * patient module is saved only if it reports a change, then closed and handed back to the
 * controller either way. A region of private switch methods maps the same visit codes to fixed
 * numeric strings, returning "0" for any code it does not list.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{

    /// <summary>
    /// Stateless: the helpers share nothing but the two modules passed into each call.
    /// </summary>
    internal static class cSaveChartNACRS
    {
        /// <summary>
        /// module is the visit whose fields are read; patientID is the record key of the central
        /// patient index row that receives the values.
        /// </summary>
        public static void Execute(IModule module, Int64 patientID)
        {

            // A zero or negative ID leaves nothing to update, so the method returns before any
            // module is opened.
            if (patientID <= 0) return;

            // Both arguments are the System values of element 1 of the visit fields. A false
            // result returns here, before GetModule, so no module is left open.
            if (!cCheckLatestVisit.Execute(patientID, module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System], module.Fields["FK30211"].FieldElements[1][eFieldValueKey.System])) return;

            // The order matters: RecordKey must be set before Fill so the right patient is loaded,
            // and Edit comes before any field is assigned below.
            IModule patientInquiry = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            patientInquiry.ModuleDataAccess.RecordKey = patientID;
            patientInquiry.Fill();
            patientInquiry.Edit();

            // Straight text copies. Each call overwrites the patient field with the visit value
            // even when that value is empty, so a blank visit field blanks the patient field.
            AssignValue(module, patientInquiry, "FK30033", "FK1017");
            AssignValue(module, patientInquiry, "FK30418", "FK1018");
            AssignValue(module, patientInquiry, "FK30120", "FK1106");
            AssignValue(module, patientInquiry, "FK30117", "FK1103");
            AssignValue(module, patientInquiry, "FK30118", "FK1104");
            AssignValue(module, patientInquiry, "FK30119", "FK1105");
            AssignValue(module, patientInquiry, "FK30109", "FK1109");
            AssignValue(module, patientInquiry, "FK30106", "FK1509");
            AssignValue(module, patientInquiry, "FK30107", "FK1119");
            AssignValue(module, patientInquiry, "FK30102", "FK1202");
            AssignValue(module, patientInquiry, "FK30103", "FK1203");

            // Coded fields are not copied as text. Each visit code is passed with the patient
            // field's own element to GetLookUpRecordID, and the record ID that comes back is
            // stored in its place.
            AssignLookUp(module, patientInquiry, "FK30108", "FK1113");    //  Gender
            AssignLookUp(module, patientInquiry, "FK30110", "FK1110");    //  Birth Date Estimate
            AssignLookUp(module, patientInquiry, "FK30114", "FK1115");    //  Marital Status
            AssignLookUp(module, patientInquiry, "FK30115", "FK1114");    //  Language Code
            AssignLookUp(module, patientInquiry, "FK30113", "FK1116");    //  Highest Education
            AssignLookUp(module, patientInquiry, "FK30116", "FK1117");    //  Occupation
            AssignLookUp(module, patientInquiry, "FK30111", "FK1118");    //  Living Arangement
            AssignLookUp(module, patientInquiry, "FK30112", "FK1120");    //  Residence Type
            AssignLookUp(module, patientInquiry, "FK30104", "FK1204");    //  HCN Province
            AssignLookUp(module, patientInquiry, "FK30423", "FK1021");    //  Sensitivity Level

            AssignLookUp(module, patientInquiry, "FK30124", "FK1122");    //  Age Band 1
            AssignLookUp(module, patientInquiry, "FK30125", "FK1123");    //  Age Band 2

            //  Disposition
            if (module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "10" ||
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "11" ||
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "71" ||
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "72" ||
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "73" ||
                module.Fields["FK30409"].FieldElements[1][eFieldValueKey.System] == "74")
            {
                // This branch is taken only when the FK30409 disposition code is exactly "10",
                // "11", "71", "72", "73" or "74". The visit's FK30210 value then overwrites the
                // patient's FK1112.
                AssignValue(module, patientInquiry, "FK30210", "FK1112");    //  Mortality Date

                //  Death Indicator - Discharged (10), Discharged/AMA (11), Transferred Unite (other - 71) (other - 72) (other - 73) (other - 74)
                string value = cCommonMethods.GetLookUpRecordID(patientInquiry.Fields["FK1111"].FieldElements[1], "1");
                // FK1111 receives the record ID that the lookup returns for code "1" in the
                // patient's FK1111 element, not the literal "1".
                patientInquiry.Fields["FK1111"].FieldElements[1][eFieldValueKey.System] = value;                       // Death Indicator
            }
            else
            {
                // For any other disposition, the mortality fields are reset only when the stored
                // FK1112 is non-empty and compares as a string at or below the visit's FK30210.
                // For example, stored "20200105" against "20200301" gives a negative result, so
                // both fields are reset. An empty stored value skips the reset.
                string value = patientInquiry.Fields["FK1112"].FieldElements[1][eFieldValueKey.System];
                if (value.Length > 0 && value.CompareTo(module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]) <= 0)
                {
                    // The reset writes the literal "0", whereas the branch above stores a
                    // looked-up record ID.
                    patientInquiry.Fields["FK1111"].FieldElements[1][eFieldValueKey.System] = "0";
                    patientInquiry.Fields["FK1112"].FieldElements[1][eFieldValueKey.System] = "";
                }
            }

            // IsUpdateValue gates the write, so an unchanged patient record is not saved. Close
            // and CloseModule run whether or not a save happened, releasing the module obtained
            // from the controller.
            if (patientInquiry.IsUpdateValue) patientInquiry.Save();
            patientInquiry.Close();
            module.CoreController.CloseModule(patientInquiry);
        }

        /// <summary>
        /// Copies the System value of element 1 from the visit field visitKey into element 1 of the
        /// patient field cpiKey. A key missing from either Fields collection fails here.
        /// </summary>
        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System];
        }

        /// <summary>
        /// Translates the visit code through the patient field's element and stores whatever
        /// GetLookUpRecordID returns, so the patient side holds a record ID rather than the visit's
        /// raw code.
        /// </summary>
        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            string rid = cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System]);
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = rid;
        }


        #region System value mapping


        /// <summary>
        /// Reads the same visit field as the Gender lookup call. "M", "F", "U" and "O" map to "31"
        /// through "34" in that order; anything else, including lowercase, maps to "0".
        /// </summary>
        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK30108"].FieldElements[1][eFieldValueKey.System])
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
        /// <summary>
        /// "Y" maps to "21". An unset value maps to "22", a separate code from the "0" default,
        /// which every other input gets.
        /// </summary>
        private static string GetBirthDateEstimateSystemValue(IModule module)
        {
            switch (module.Fields["FK30110"].FieldElements[1][eFieldValueKey.System])
            {
                case "Y":
                    return "21";
                case "":
                    return "22";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Each code "1" to "7" maps to 120 plus its number, so "4" gives "124". "8" or a padded
        /// "04" falls to "0".
        /// </summary>
        private static string GetMaritalStatusSystemValue(IModule module)
        {
            switch (module.Fields["FK30114"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    return "121";
                case "2":
                    return "122";
                case "3":
                    return "123";
                case "4":
                    return "124";
                case "5":
                    return "125";
                case "6":
                    return "126";
                case "7":
                    return "127";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Two-digit codes "01" to "78" map to the code plus 40, so "05" gives "45" and "78" gives
        /// "118". An unpadded "5" or anything above "78" returns "0".
        /// </summary>
        private static string GetLanguageCodeSystemValue(IModule module)
        {
            switch (module.Fields["FK30115"].FieldElements[1][eFieldValueKey.System])
            {
                case "01":
                    return "41";
                case "02":
                    return "42";
                case "03":
                    return "43";
                case "04":
                    return "44";
                case "05":
                    return "45";
                case "06":
                    return "46";
                case "07":
                    return "47";
                case "08":
                    return "48";
                case "09":
                    return "49";
                case "10":
                    return "50";
                case "11":
                    return "51";
                case "12":
                    return "52";
                case "13":
                    return "53";
                case "14":
                    return "54";
                case "15":
                    return "55";
                case "16":
                    return "56";
                case "17":
                    return "57";
                case "18":
                    return "58";
                case "19":
                    return "59";
                case "20":
                    return "60";
                case "21":
                    return "61";
                case "22":
                    return "62";
                case "23":
                    return "63";
                case "24":
                    return "64";
                case "25":
                    return "65";
                case "26":
                    return "66";
                case "27":
                    return "67";
                case "28":
                    return "68";
                case "29":
                    return "69";
                case "30":
                    return "70";
                case "31":
                    return "71";
                case "32":
                    return "72";
                case "33":
                    return "73";
                case "34":
                    return "74";
                case "35":
                    return "75";
                case "36":
                    return "76";
                case "37":
                    return "77";
                case "38":
                    return "78";
                case "39":
                    return "79";
                case "40":
                    return "80";
                case "41":
                    return "81";
                case "42":
                    return "82";
                case "43":
                    return "83";
                case "44":
                    return "84";
                case "45":
                    return "85";
                case "46":
                    return "86";
                case "47":
                    return "87";
                case "48":
                    return "88";
                case "49":
                    return "89";
                case "50":
                    return "90";
                case "51":
                    return "91";
                case "52":
                    return "92";
                case "53":
                    return "93";
                case "54":
                    return "94";
                case "55":
                    return "95";
                case "56":
                    return "96";
                case "57":
                    return "97";
                case "58":
                    return "98";
                case "59":
                    return "99";
                case "60":
                    return "100";
                case "61":
                    return "101";
                case "62":
                    return "102";
                case "63":
                    return "103";
                case "64":
                    return "104";
                case "65":
                    return "105";
                case "66":
                    return "106";
                case "67":
                    return "107";
                case "68":
                    return "108";
                case "69":
                    return "109";
                case "70":
                    return "110";
                case "71":
                    return "111";
                case "72":
                    return "112";
                case "73":
                    return "113";
                case "74":
                    return "114";
                case "75":
                    return "115";
                case "76":
                    return "116";
                case "77":
                    return "117";
                case "78":
                    return "118";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Codes "1" to "7" map to 130 plus the code, so "3" gives "133"; other values give "0".
        /// </summary>
        private static string GetHighestEducationSystemValue(IModule module)
        {
            switch (module.Fields["FK30113"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    return "131";
                case "2":
                    return "132";
                case "3":
                    return "133";
                case "4":
                    return "134";
                case "5":
                    return "135";
                case "6":
                    return "136";
                case "7":
                    return "137";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// "01" to "13" map to 140 plus the code, so "07" gives "147". "98" and "99" continue the
        /// sequence as "154" and "155" rather than following the plus-140 rule. Any other value
        /// gives "0".
        /// </summary>
        private static string GetOccupationSystemValue(IModule module)
        {
            switch (module.Fields["FK30116"].FieldElements[1][eFieldValueKey.System])
            {
                case "01":
                    return "141";
                case "02":
                    return "142";
                case "03":
                    return "143";
                case "04":
                    return "144";
                case "05":
                    return "145";
                case "06":
                    return "146";
                case "07":
                    return "147";
                case "08":
                    return "148";
                case "09":
                    return "149";
                case "10":
                    return "150";
                case "11":
                    return "151";
                case "12":
                    return "152";
                case "13":
                    return "153";
                case "98":
                    return "154";
                case "99":
                    return "155";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// "1" to "6" map to 160 plus the code, so "2" gives "162"; other values give "0".
        /// </summary>
        private static string GetLivingArrangementSystemValue(IModule module)
        {
            switch (module.Fields["FK30111"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    return "161";
                case "2":
                    return "162";
                case "3":
                    return "163";
                case "4":
                    return "164";
                case "5":
                    return "165";
                case "6":
                    return "166";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// "1" to "4" map to 170 plus the code, so "4" gives "174"; other values give "0".
        /// </summary>
        private static string GetResidenceTypeSystemValue(IModule module)
        {
            switch (module.Fields["FK30112"].FieldElements[1][eFieldValueKey.System])
            {
                case "1":
                    return "171";
                case "2":
                    return "172";
                case "3":
                    return "173";
                case "4":
                    return "174";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// The fifteen listed codes map to "181" through "195" in the order written, with "99"
        /// giving "194" and "CA" giving "195". Matching is exact, so lowercase codes return "0".
        /// </summary>
        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK30104"].FieldElements[1][eFieldValueKey.System])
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
                case "99":
                    return "194";
                case "CA":
                    return "195";
                default:
                    return "0";
            }
        }
        
        /// <summary>
        /// Codes "0" to "5" shift up by one to "1" through "6". An input of "0" therefore yields
        /// "1", and only an unknown code yields the default "0".
        /// </summary>
        private static string GetSensitivityLevelSystemValue(IModule module)
        {
            switch (module.Fields["FK30423"].FieldElements[1][eFieldValueKey.System])
            {
                case "0":
                    return "1";
                case "1":
                    return "2";
                case "2":
                    return "3";
                case "3":
                    return "4";
                case "4":
                    return "5";
                case "5":
                    return "6";
                default:
                    return "0";
            }
        }

        #endregion System value mapping
    }
}
