using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// default NACRS from CPI
    /// </summary>
    internal static class cDefaultChartNACRS
    {
        /// <summary>
        /// Seeds a new visit from the patient index record. Nonpositive patient IDs leave the visit
        /// untouched.
        /// </summary>
        public static void Execute(IModule module, long patientID)
        {
            if (patientID <= 0) { return; }

            // grab CPI
            IModule cpi = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The key must be set before Fill so that the patient index module loads this
            // patient's record.
            cpi.ModuleDataAccess.RecordKey = patientID;
            cpi.Fill();

            // set CPI ID
            module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();

            // These two fields are copied only when the index holds a positive number, so zero or
            // unparsable values never overwrite the visit.
            if (cCommonMethods.ParseLong(cpi.Fields["FK1012"].FieldElements[1][eFieldValueKey.System]) > 0) { AssignValue(module, cpi, "FK30012", "FK1012"); }
            if (cCommonMethods.ParseLong(cpi.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]) > 0) { AssignValue(module, cpi, "FK30013", "FK1013"); }
                                                                                                                                                                                      
            // Plain values copy only into visit fields whose code is still blank, so data already
            // entered on the visit wins over the index.
            AssignValue(module, cpi, "FK30033", "FK1017"); // birth cert num
            AssignValue(module, cpi, "FK30036", "FK1014"); // 30036: MOH number                             
            AssignValue(module, cpi, "FK30418", "FK1018"); // FK30418: Proposed Method
            AssignValue(module, cpi, "FK30120", "FK1106"); // FK30120: Single Person Address Line 3
            AssignValue(module, cpi, "FK30117", "FK1103"); // FK30117: Address Line1
            AssignValue(module, cpi, "FK30118", "FK1104"); // FK30118: Address Line2
            AssignValue(module, cpi, "FK30119", "FK1105"); // FK30119: Address Line3
            AssignValue(module, cpi, "FK30109", "FK1109"); // FK30109: Single Person Post Code
            AssignValue(module, cpi, "FK30106", "FK1509"); // FK30106: Single Person Name, Patient Text 15

            AssignValue(module, cpi, "FK30107", "FK1119"); // FK30107: Ethnic Origin
            AssignValue(module, cpi, "FK30102", "FK1202"); // FK30102: Chart Nbr
            AssignValue(module, cpi, "FK30103", "FK1203"); // FK30103: Chart Number Prefix/Sequence

            /////////////////////////LOOKUP VALUES////////////////////////////////

            AssignLookUp(module, cpi, "FK30108", "FK1113"); // FK30108: Gender
            // Lookup fields are mapped through the visit's own lookup table by code, and the visit
            // field keeps the returned record ID.
            AssignLookUp(module, cpi, "FK30110", "FK1110"); // exact date known, Y/N
            AssignLookUp(module, cpi, "FK30114", "FK1115"); // marital status
            AssignLookUp(module, cpi, "FK30115", "FK1114"); // language code
            AssignLookUp(module, cpi, "FK30113", "FK1116"); // highest education
            AssignLookUp(module, cpi, "FK30116", "FK1117"); // occupation
            AssignLookUp(module, cpi, "FK30111", "FK1118"); // FK30111: Usual Living Arrangement
            AssignLookUp(module, cpi, "FK30112", "FK1120"); // FK30112: Residence Type
            AssignLookUp(module, cpi, "FK30104", "FK1204"); // FK30104: HCN Province
            AssignLookUp(module, cpi, "FK30423", "FK1021"); // FK30423: Sensitivity Level

            AssignLookUp(module, cpi, "FK30124", "FK1122"); //LHIN
            AssignLookUp(module, cpi, "FK30125", "FK1123"); //IDENTIFIER TYPE


            // The index module is closed and handed back to the controller after all copies.
            // Returning early above would leave it open.
            cpi.Close();
            module.CoreController.CloseModule(cpi);
        }

        /// <summary>
        /// The blank check trims the code, so a whitespace-only code still counts as empty and gets
        /// overwritten.
        /// </summary>
        private static void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {

            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
            }
        }

        private static void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // The lookup is resolved before the emptiness check, so it runs even when the result
            // is discarded.
            string value = cCommonMethods.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System]);

            // Unlike AssignValue this does not trim, so a code holding only spaces blocks the
            // copy.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = value;
            }
        }


        /// <summary>
        /// Maps an index gender code to a system value ID. Codes not listed give "0".
        /// </summary>
        private static string GetGenderSystemValue(IModule module)
        {
            switch (module.Fields["FK1113"].FieldElements[1][eFieldValueKey.System])
            {
                case "M": return "3071"; // Male
                case "F": return "3072"; // Female
                case "U": return "3073"; // Unknown
                case "O": return "3074"; // Other
                default: return "0";
            };
        }

        /// <summary>
        /// An empty code maps to the estimated value, so only "Y" counts as known and any other
        /// non-empty code gives "0".
        /// </summary>
        private static string GetBirthDateEstimateSystemValue(IModule module)
        {
            switch (module.Fields["FK1110"].FieldElements[1][eFieldValueKey.System])
            {
                case "Y": return "3081"; // Known
                case "": return "3082"; // Estimated
                default: return "0";
            };
        }

        /// <summary>
        /// Codes "1" to "7" map to consecutive IDs 3121 to 3127, so code n gives 3120 + n.
        /// </summary>
        private static string GetMaritalStatusSystemValue(IModule module)
        {
            switch (module.Fields["FK1115"].FieldElements[1][eFieldValueKey.System])
            {
                case "1": return "3121"; // Married / Common-Law
                case "2": return "3122"; // Single
                case "3": return "3123"; // Widowed
                case "4": return "3124"; // Divorced
                case "5": return "3125"; // Separated
                case "6": return "3126"; // Engaged
                case "7": return "3127"; // Other
                default: return "0";
            };
        }

        /// <summary>
        /// Two-digit codes with leading zeros, "01" to "78", map to 3130 + n, so "10" gives 3140. A
        /// code written as "1" matches nothing and gives "0".
        /// </summary>
        private static string GetLanguageCodeSystemValue(IModule module)
        {
            switch (module.Fields["FK1114"].FieldElements[1][eFieldValueKey.System])
            {
                case "01": return "3131"; // English
                case "02": return "3132"; // French
                case "03": return "3133"; // Spanish
                case "04": return "3134"; // German
                case "05": return "3135"; // Chinese
                case "06": return "3136"; // Greek
                case "07": return "3137"; // Italian
                case "08": return "3138"; // Japanese
                case "09": return "3139"; // Russian
                case "10": return "3140"; // Ukranian
                case "11": return "3141"; // Persian (Farsi)
                case "12": return "3142"; // Afrikaans
                case "13": return "3143"; // Albanian
                case "14": return "3144"; // Arabic
                case "15": return "3145"; // Armenian
                case "16": return "3146"; // Bengali
                case "17": return "3147"; // Bulgarian
                case "18": return "3148"; // Burmese
                case "19": return "3149"; // Vietnamese
                case "20": return "3150"; // Cantonese
                case "21": return "3151"; // Cambodian
                case "22": return "3152"; // Caucasian
                case "23": return "3153"; // Hindi
                case "24": return "3154"; // Hungarian
                case "25": return "3155"; // Korean
                case "26": return "3156"; // Polish
                case "27": return "3157"; // Portuguese
                case "28": return "3158"; // Punjabi
                case "29": return "3159"; // Tamil
                case "30": return "3160"; // Bosnian
                case "31": return "3161"; // Croatian
                case "32": return "3162"; // Czech
                case "33": return "3163"; // Danish
                case "34": return "3164"; // Estonian
                case "35": return "3165"; // Finnish
                case "36": return "3166"; // Dutch
                case "37": return "3167"; // Flemish
                case "38": return "3168"; // Fukienese
                case "39": return "3169"; // Gaeilge
                case "40": return "3170"; // Ga
                case "41": return "3171"; // Gaelic
                case "42": return "3172"; // Gujarati
                case "43": return "3173"; // Hebrew
                case "44": return "3174"; // Hillotikon
                case "45": return "3175"; // Icelandic
                case "46": return "3176"; // Ilonggo
                case "47": return "3177"; // Ind-oPakistani
                case "48": return "3178"; // Indonesian
                case "49": return "3179"; // Iranian
                case "50": return "3180"; // Irish
                case "51": return "3181"; // Kannada
                case "52": return "3182"; // Lao
                case "53": return "3183"; // Latvian
                case "54": return "3184"; // Macedonian
                case "55": return "3185"; // Maltese
                case "56": return "3186"; // Malay
                case "57": return "3187"; // Malayalam
                case "58": return "3188"; // Mandarin
                case "59": return "3189"; // Marathi
                case "60": return "3190"; // Navajo
                case "61": return "3191"; // Norwegian
                case "62": return "3192"; // Oriya
                case "63": return "3193"; // Pashto
                case "64": return "3194"; // Patois
                case "65": return "3195"; // Pushtu
                case "66": return "3196"; // Reserved for future use
                case "67": return "3197"; // Romanian
                case "68": return "3198"; // Serbian
                case "69": return "3199"; // Sign Language
                case "70": return "3200"; // Slovak
                case "71": return "3201"; // Slovenian
                case "72": return "3202"; // Somali
                case "73": return "3203"; // Sylheti
                case "74": return "3204"; // Sinhalese
                case "75": return "3205"; // Swahili
                case "76": return "3206"; // Swedish
                case "77": return "3207"; // Tagalog
                case "78": return "3208"; // Telegu
                default: return "0";
            };
        }

        /// <summary>
        /// Codes "1" to "7" map to 3110 + n.
        /// </summary>
        private static string GetHighestEducationSystemValue(IModule module)
        {
            switch (module.Fields["FK1116"].FieldElements[1][eFieldValueKey.System])
            {
                case "1": return "3111"; // Primary School Education
                case "2": return "3112"; // High School Diploma (rec'd < 15 years old)
                case "3": return "3113"; // Greater than High School Diploma (rec'd prior to 15 years old)
                case "4": return "3114"; // Some Schooling (no diploma received)
                case "5": return "3115"; // College/University Degree
                case "6": return "3116"; // No Formal EducationNot Available, Not Asked
                case "7": return "3117"; // Other
                default: return "0";
            };
        }

        /// <summary>
        /// Codes "01" to "13" map to 3210 + n. The "98" and "99" cases break that run and map to
        /// 3224 and 3225.
        /// </summary>
        private static string GetOccupationSystemValue(IModule module)
        {
            switch (module.Fields["FK1117"].FieldElements[1][eFieldValueKey.System])
            {
                case "01": return "3211"; // Working at paid employment
                case "02": return "3212"; // Working immediately prior to current job/occupation
                case "03": return "3213"; // Unemployed
                case "04": return "3214"; // Homemaker
                case "05": return "3215"; // Student
                case "06": return "3216"; // Regular Military
                case "07": return "3217"; // Temporary Working Holiday Work Permit Holder
                case "08": return "3218"; // Retired
                case "09": return "3219"; // Not employed due to permanent disability
                case "10": return "3220"; // Refusal
                case "11": return "3221"; // Apprentice
                case "12": return "3222"; // Migrant or Seasonal Worker
                case "13": return "3223"; // Refugee, Landed Immigrant or Permanent Resident
                case "98": return "3224"; // Unknown
                case "99": return "3225"; // Not Applicable
                default: return "0";
            };
        }

        /// <summary>
        /// Codes "1" to "6" map to 3090 + n.
        /// </summary>
        private static string GetLivingArrangementSystemValue(IModule module)
        {
            switch (module.Fields["FK1118"].FieldElements[1][eFieldValueKey.System])
            {
                case "1": return "3091"; // Unassisted living at home/apartment(s) with family
                case "2": return "3092"; // Nursing Facility
                case "3": return "3093"; // Unassisted living at home/apartment(s) alone or with SO
                case "4": return "3094"; // Group Home
                case "5": return "3095"; // Homeless
                case "6": return "3096"; // Other (Specify)
                default: return "0";
            };
        }

        /// <summary>
        /// Codes "1" to "4" map to 3100 + n.
        /// </summary>
        private static string GetResidenceTypeSystemValue(IModule module)
        {
            switch (module.Fields["FK1120"].FieldElements[1][eFieldValueKey.System])
            {
                case "1": return "3101"; // Single-dwelling residence, a detached house or Moveable Dwelling
                case "2": return "3102"; // A complex, apartment, condominium, single room, or other Building with more than one dwelling 
                case "3": return "3103"; // Un-categorizable Institution (includes prison/jail, long-term care hospital, convent, halfway house, rooming house, boarding house)
                case "4": return "3104"; // Homeless
                default: return "0";
            };
        }

        /// <summary>
        /// "NL" and "NF" share one value, and several placeholder codes all fall to 3054. "CA" maps
        /// to 3055, which is out of order with the rest.
        /// </summary>
        private static string GetHCNProvinceSystemValue(IModule module)
        {
            switch (module.Fields["FK1204"].FieldElements[1][eFieldValueKey.System])
            {
                case "NL":
                case "NF": return "3041";
                case "PE": return "3042";
                case "NS": return "3043";
                case "NB": return "3044";
                case "QC": return "3045";
                case "ON": return "3046";
                case "MB": return "3047";
                case "SK": return "3048";
                case "AB": return "3049";
                case "BC": return "3050";
                case "NT": return "3051";
                case "YT": return "3052";
                case "NU": return "3053";
                case "CA": return "3055";
                case "99":
                case "N/A":
                case "-50":
                case "-70":
                case "-90": return "3054";
                default: return "0";
            }
        }

      
        /// <summary>
        /// Codes "0" to "5" map to 3461 + n, so "0" gives 3461 and not the "0" returned for codes
        /// that are not listed.
        /// </summary>
        private static string GetSensitivityLevelSystemValue(IModule module)
        {
            switch (module.Fields["FK1021"].FieldElements[1][eFieldValueKey.System])
            {                                                          
                case "0": return "3461"; // Not Sensitive                                             
                case "1": return "3462"; // HIV/AIDS
                case "2": return "3463"; // Sexually Transmitted Disease
                case "3": return "3464"; // Reproductive Health
                case "4": return "3465"; // Mental Health
                case "5": return "3466"; // CONFIDENTIAL                                                
                default: return "0";                                                                   
            };   
        }

    }
}
