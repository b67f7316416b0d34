/*
 * Extension methods that build field recodes in a fluent style: each one registers a named
 * transformation on an IRecode and returns the IRecode that the Add call gives back, so calls can
 * be chained. AddValueRecode lambdas see only the incoming field value; AddTransmissionRecode
 * lambdas also get the transmission, layout and element, so they can read other fields of the same
 * record by element name; AddConstantRecode supplies a fixed value. Arguments such as startIndex,
 * numberChars or defaultValue are captured when the recode is registered and reused on every later
 * call. Null and blank handling differs from method to method, as the comments below note.
 */
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Created this for standard recodes, for consistency moving forward
    /// These are NOT blank checked but tests are written selectively
    /// </summary>
    public static class RecodeFactoryExtensions
    {
        #region Value recodes

        /// <summary>
        /// Returns the same value coming from layout.
        /// </summary>
        /// <returns>Native value from layout (not a recode)</returns>
        public static IRecode Nothing(this IRecode obj) => obj.AddValueRecode("Nothing", (value) => { return value; });

        /// <summary>
        /// Performss a substring operation using the variables, but only if the value is not-null
        /// </summary>
        /// <param name="startIndex">1-based start location for substring</param>
        /// <param name="length">Number of characters to substring</param>
        /// <returns>Substring of the value passed in</returns>
        public static IRecode Substring(this IRecode obj, int startIndex, int length) => obj.AddValueRecode($"{nameof(Substring)} ({startIndex}, {length})",
            value => value.SafeSubstring(startIndex, length: length));

        /// <summary>
        /// Returns an empty string regardless of the incoming value
        /// </summary>
        /// <returns>Empty string</returns>
        public static IRecode EmptyString(this IRecode obj) => obj.AddValueRecode("EmptyString", (value) => string.Empty);

        /// <summary>
        /// Returns a string filled with blanks, per variable passed in
        /// </summary>
        /// <param name="numberBlanks">Number of whitespace chars to insert</param>
        /// <returns>Blanks overwriting incoming value</returns>
        public static IRecode InsertBlanks(this IRecode obj, int numberBlanks) => obj.AddValueRecode("InsertBlanks", (value) => new String(' ', numberBlanks));

        /// <summary>
        /// Returns a const value regardless of the incoming value
        /// </summary>
        /// <param name="constValue">Constant value to write</param>
        /// <returns>Constant value overwriting incoming value</returns>
        public static IRecode InsertConstValue(this IRecode obj, string constValue) => obj.AddValueRecode("InsertConstValue", (value) => constValue);

        #region used by generation and other
        /// <summary>
        /// The null-conditional call lets a null value pass through as null instead of becoming an
        /// empty string; otherwise both ends are trimmed.
        /// </summary>
        public static IRecode TrimWhitespace(this IRecode obj) => obj.AddValueRecode("TrimWhitespace", value => value?.Trim());

        /// <summary>
        /// The trimmed value is only used for the emptiness test; Execute receives the original
        /// untrimmed value. A blank or whitespace-only value gives "0" rather than the empty string
        /// most recodes here return.
        /// </summary>
        public static IRecode HospitalIdFromInstitution(this IRecode obj) => obj.AddValueRecode("Return the Hospital ID linked to an Institution", (value) => value.Trim().Length > 0 ? cGetHospitalInterfaceInFromInstitution.Execute(value) : "0");

        /// <summary>
        /// Same shape as HospitalIdFromInstitution: a non-blank value is looked up through Execute
        /// as given, and a whitespace-only value gives "0".
        /// </summary>
        public static IRecode RegionIdFromInstitution(this IRecode obj) => obj.AddValueRecode("Return the Region ID linked to an Institution", (value) => value.Trim().Length > 0 ? cGetRegionInterfaceInFromInstitution.Execute(value) : "0");

        /// <summary>
        /// Only '0' characters are stripped from the start, so "00120" gives "120", "000" gives ""
        /// and " 012" is unchanged; a null value becomes "".
        /// </summary>
        public static IRecode RemoveLeadingZeroes(this IRecode obj) => obj.AddValueRecode("Remove any leading zero or spaces", (value) => value?.TrimStart('0') ?? "");

        /// <summary>
        /// The character count is negated and passed as the start index, so RightString(3) calls
        /// SafeSubstring(-3, true) with no length; how a negative start is handled is up to
        /// SafeSubstring.
        /// </summary>
        public static IRecode RightString(this IRecode obj, int numberChars) => obj.AddValueRecode("Take specified number of characters from right of string", (value) => value.SafeSubstring(-numberChars, true));

        /// <summary>
        /// Starts at index 0 and asks for numberChars characters, passing the same true flag as
        /// RightString.
        /// </summary>
        public static IRecode LeftString(this IRecode obj, int numberChars) => obj.AddValueRecode("Take specified number of characters from right of string", (value) => value.SafeSubstring(0, numberChars, true));

        /// <summary>
        /// Null and empty both count as no data, because value?.Length is null for a null value and
        /// null &gt; 0 is false; any other value, even whitespace, becomes the fixed letter.
        /// </summary>
        public static IRecode TransferTypeW(this IRecode obj) => obj.AddValueRecode("Transfer Type W", (value) => value?.Length > 0 ? "W" : "");
        /// <summary>
        /// Same rule as TransferTypeW, giving "X".
        /// </summary>
        public static IRecode TransferTypeX(this IRecode obj) => obj.AddValueRecode("Transfer Type X", (value) => value?.Length > 0 ? "X" : "");
        /// <summary>
        /// Same rule as TransferTypeW, giving "Y".
        /// </summary>
        public static IRecode TransferTypeY(this IRecode obj) => obj.AddValueRecode("Transfer Type Y", (value) => value?.Length > 0 ? "Y" : "");

        /// <summary>
        /// Unlike the TransferType recodes, these read Length directly with no null-conditional, so
        /// they expect a non-null value; any non-empty value, even spaces, becomes the code.
        /// </summary>
        public static IRecode ProviderTypeM(this IRecode obj) => obj.AddValueRecode("Default Provider Type to M", (value) => value.Length > 0 ? "M" : "");
        public static IRecode ProviderType2(this IRecode obj) => obj.AddValueRecode("Default the Provider Type to 2", (value) => value.Length > 0 ? "2" : "");
        public static IRecode ProviderType3(this IRecode obj) => obj.AddValueRecode("Default the Provider Type to 3", (value) => value.Length > 0 ? "3" : "");

        /// <summary>
        /// Turns a gram count into kilograms with three decimals, or returns empty when the input
        /// is not a number or the result would not fit.
        /// </summary>
        public static IRecode ConvertGramsToKilograms(this IRecode obj) => obj.AddValueRecode("Convert Grams to Kilograms", (input) =>
        {
            // TryParse fails on null, empty or non-numeric text, and the recode then returns an
            // empty string instead of throwing; parsing follows the current culture.
            if (!float.TryParse(input, out float grams))
                return string.Empty;

            // grams is a float, so this is floating-point division: "2500" gives 2.5 and "12"
            // gives 0.012.
            float kilograms = grams / 1000;

            // Results at or above 999.999 kg are blanked out rather than written too wide; for
            // example "1500000" grams gives 1500 kg and returns "".
            if (kilograms >= 999.999) // cpi cutoff implied field length
                return string.Empty;

            // The "0.000" format always shows three decimals and rounds beyond that, so 2.5
            // becomes "2.500" and 0.012 becomes "0.012".
            return $"{kilograms:0.000}";
        });

        public static IRecode Convert_1_0_To_Y_N(this IRecode obj) => obj.AddValueRecode("YesNo convert: Change 1 to Y, 0 to N", (input) =>
        {
            // Matching is exact, so only "1" and "0" are converted; "01", " 1", null or any other
            // value is returned as it came in.
            return input == "1" ? "Y"
            : input == "0" ? "N"
            : input;
        });

        public static IRecode Convert_MH_MaritalStatus_ForCPI(this IRecode obj) => obj.AddValueRecode("Marital Status for OMHRS for Northfield -- To CPI", (input) =>
        {
            // Codes "1" to "6" map to single letters, for example "3" gives "C" and "6" gives "D";
            // any other input, including null, passes through unchanged.
            return input switch
            {
                "1" => "S",
                "2" => "M",
                "3" => "C",
                "4" => "W",
                "5" => "X",
                "6" => "D",
                _ => input,
            };
        });

        /// <summary>
        /// Changes MRNs (i.e., ABC_12345) over to plain "12345" numeric value (i.e., strips anything other than digits)
        /// Can work with different MRN prefixes in the same VH table
        /// </summary>
        /// <returns>IRecode</returns>
        public static IRecode RecodeChartNumber(this IRecode obj) => obj.AddValueRecode("Format Chart Number into raw value", (value) =>
            cCommonMethods.UnFormatChart("", value)
        );

        /// <summary>
        /// Removes first char from string if it's a letter.
        /// </summary>
        public static IRecode RemoveFirstAlpha(this IRecode obj) => obj.AddValueRecode("Remove first alpha", (value) =>
        {
            // The IsNullOrEmpty test runs first so that IsLetter never indexes an empty string;
            // Char.IsLetter accepts any Unicode letter, so "A123" gives "123" while "1A23" is
            // unchanged.
            if (!string.IsNullOrEmpty(value) && Char.IsLetter(value, 0))
                value = value.Substring(1);
            // Null, empty and values that start with a non-letter come back exactly as passed in.
            return value;
        });

        /// <summary>
        /// Drops the first two characters of any kind, not just letters.
        /// </summary>
        public static IRecode RemoveFirstTwoCharacters(this IRecode obj) => obj.AddValueRecode("Remove first alpha", (value) =>
        {
            // The test is strictly greater than 2, so a two-character value such as "AB" is
            // returned unchanged while "ABC" gives "C".
            if (!string.IsNullOrEmpty(value) && (value.Length > 2))
                value = value.Substring(2);
            return value;
        });

        /// <summary>
        /// Any non-null, non-empty value, including whitespace-only text, becomes "P"; null or
        /// empty gives "".
        /// </summary>
        public static IRecode RecodeAddressTypeP(this IRecode obj) => obj.AddValueRecode("Default Address Type to P", (value) => !string.IsNullOrEmpty(value) && value.Length > 0 ? "P" : "");

        /// <summary>
        /// Defaults value to "1".
        /// </summary>
        public static IRecode RecodeCCRS_Default_AA7_01(this IRecode obj) => obj.AddConstantRecode("Default AA7 to 1", "1");

        /// <summary>
        /// Each OCAN_DiagnosticCategories recode follows the same rule: a non-null, non-empty
        /// incoming value is replaced by that method's three-letter category code, and null or
        /// empty gives "". Whitespace counts as data because no trimming is done.
        /// </summary>
        public static IRecode OCAN_DiagnosticCategoriesBIP(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to BIP (Bipolar and Related Disorders)", (value) => value?.Length > 0 ? "BIP" : "");

        /// <summary>
        /// Same rule as the other category recodes, giving "NEU".
        /// </summary>
        public static IRecode OCAN_DiagnosticCategoriesNEU(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to NEU (Neurodevelopmental Disorders)", (value) => value?.Length > 0 ? "NEU" : "");

        public static IRecode OCAN_DiagnosticCategoriesSCH(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to SCH (Schizophrenia Spectrum and Other Psychotic Disorders)", (value) => value?.Length > 0 ? "SCH" : "");

        public static IRecode OCAN_DiagnosticCategoriesDEP(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to DEP (Depressive Disorders)", (value) => value?.Length > 0 ? "DEP" : "");

        public static IRecode OCAN_DiagnosticCategoriesANX(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to ANX (Anxiety Disorders)", (value) => value?.Length > 0 ? "ANX" : "");

        public static IRecode OCAN_DiagnosticCategoriesOCD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to OCD (Obsessive-Compulsive and Related Disorders)", (value) => value?.Length > 0 ? "OCD" : "");

        public static IRecode OCAN_DiagnosticCategoriesTSD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to TSD (Trauma- and Stressor-Related Disorders)", (value) => value?.Length > 0 ? "TSD" : "");

        public static IRecode OCAN_DiagnosticCategoriesDIS(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to DIS (Dissociative Disorders)", (value) => value?.Length > 0 ? "DIS" : "");

        public static IRecode OCAN_DiagnosticCategoriesSOM(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to SOM (Somatic Symptom and Related Disorders)", (value) => value?.Length > 0 ? "SOM" : "");

        public static IRecode OCAN_DiagnosticCategoriesELD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to ELD (Elimination Disorders)", (value) => value?.Length > 0 ? "ELD" : "");

        public static IRecode OCAN_DiagnosticCategoriesSWD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to SWD (Sleep-Wake Disorders)", (value) => value?.Length > 0 ? "SWD" : "");

        /// <summary>
        /// Same rule as the other category recodes, giving "SEX".
        /// </summary>
        public static IRecode OCAN_DiagnosticCategoriesSEX(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to SEX (Sexual Dysfunctions)", (value) => value?.Length > 0 ? "SEX" : "");

        public static IRecode OCAN_DiagnosticCategoriesGEN(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to GEN (Gender Dysphoria)", (value) => value?.Length > 0 ? "GEN" : "");

        public static IRecode OCAN_DiagnosticCategoriesDIC(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to DIC (Disruptive, Impulse-Control, and Conduct Disorders)", (value) => value?.Length > 0 ? "DIC" : "");

        public static IRecode OCAN_DiagnosticCategoriesSAD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to SAD (Substance-Related and Addictive Disorders)", (value) => value?.Length > 0 ? "SAD" : "");

        public static IRecode OCAN_DiagnosticCategoriesNCD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to NCD (Neurocognitive Disorders)", (value) => value?.Length > 0 ? "NCD" : "");

        public static IRecode OCAN_DiagnosticCategoriesPER(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to PER (Personality Disorders)", (value) => value?.Length > 0 ? "PER" : "");

        public static IRecode OCAN_DiagnosticCategoriesPAR(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to PAR (Paraphilic Disorders)", (value) => value?.Length > 0 ? "PAR" : "");

        public static IRecode OCAN_DiagnosticCategoriesOMD(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to OMD (Other Mental Disorders)", (value) => value?.Length > 0 ? "OMD" : "");

        /// <summary>
        /// Same rule as the other category recodes, giving "MED".
        /// </summary>
        public static IRecode OCAN_DiagnosticCategoriesMED(this IRecode obj) => obj.AddValueRecode("OCAN_DiagnosticCategories to MED (Medication-Induced Movement Disorders and Other Adverse Effects of Medication)", (value) => value?.Length > 0 ? "MED" : "");

        /// <summary>
        /// return "Y" if value is not empty
        /// </summary>
        public static IRecode ChangeDataToY(this IRecode obj) => obj.AddValueRecode("Return Y when value has data", (value) => value?.Length > 0 ? "Y" : "");

        /// <summary>
        /// Project960 and Project961 look only at the incoming value; the recodes from Project962
        /// on also check other fields in the record.
        /// </summary>
        public static IRecode Project960(this IRecode obj) => obj.AddValueRecode("Return 960 when value has data", (value) => value?.Length > 0 ? "960" : "");
        public static IRecode Project961(this IRecode obj) => obj.AddValueRecode("Return 961 when value has data", (value) => value?.Length > 0 ? "961" : "");

        /// <summary>
        /// Gives "962" when the incoming value or any of three related fields in slot .3 has
        /// non-blank data, and "" otherwise. Project963 to Project966 repeat this with slots .4 to
        /// .7, so the slot number is the returned code minus 959.
        /// </summary>
        public static IRecode Project962(this IRecode obj) => obj.AddTransmissionRecode("Return 962 when value has data", (transmission, layout, element, value) =>
        {
            // Stays false until one of the checks below finds data; the else-if chain stops at the
            // first hit, so later fields are not read once one has data.
            bool hasData = false;
            // For the layout fields, if the indexer yields null, the null-conditional chain makes
            // the whole comparison false and that field counts as empty. Those fields are trimmed
            // before the length test, but the incoming value is not, so a value of spaces counts
            // as data.
            if (value?.Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField9.3"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField13.3"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField18.3"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;

            // No data in any of the four places gives a blank rather than a zero.
            if (!hasData)
                return "";
            return "962";
        });
        /// <summary>
        /// Same as Project962 but checks the .4 slot of the three related fields and returns "963".
        /// </summary>
        public static IRecode Project963(this IRecode obj) => obj.AddTransmissionRecode("Return 963 when value has data", (transmission, layout, element, value) =>
        {
            bool hasData = false;
            if (value?.Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField9.4"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField13.4"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField18.4"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;

            if (!hasData)
                return "";
            return "963";
        });
        /// <summary>
        /// Same as Project962 but checks the .5 slot of the three related fields and returns "964".
        /// </summary>
        public static IRecode Project964(this IRecode obj) => obj.AddTransmissionRecode("Return 964 when value has data", (transmission, layout, element, value) =>
        {
            bool hasData = false;
            if (value?.Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField9.5"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField13.5"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField18.5"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;

            if (!hasData)
                return "";
            return "964";
        });
        /// <summary>
        /// Same as Project962 but checks the .6 slot of the three related fields and returns "965".
        /// </summary>
        public static IRecode Project965(this IRecode obj) => obj.AddTransmissionRecode("Return 965 when value has data", (transmission, layout, element, value) =>
        {
            bool hasData = false;
            if (value?.Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField9.6"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField13.6"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField18.6"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;

            if (!hasData)
                return "";
            return "965";
        });
        /// <summary>
        /// Same as Project962 but checks the .7 slot of the three related fields and returns "966".
        /// </summary>
        public static IRecode Project966(this IRecode obj) => obj.AddTransmissionRecode("Return 966 when value has data", (transmission, layout, element, value) =>
        {
            bool hasData = false;
            if (value?.Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField9.7"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField13.7"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;
            else if (layout.LayoutElements["NACRS_Project.DataField18.7"]?.GetValue(transmission).Trim().Length > 0)
                hasData = true;

            if (!hasData)
                return "";
            return "966";
        });

        /// <summary>
        /// Becomes BOP1 of CPI. 
        /// </summary>
        public static IRecode BasicOption1(this IRecode obj) => obj.AddValueRecode("Return BOP1 as 1, 2, or 3 when substring(@Enc,3,2) is 08, 07 or 05 respectively", (value) => !string.IsNullOrEmpty(value) && value.Length >= 4 ?
                (value.Substring(2, 2) == "08" ? "1" : (value.Substring(2, 2) == "07" ? "2" : (value.Substring(2, 2) == "05" ? "3" : ""))) : "");

        /// <summary>
        /// Returns "1" only when characters 3 and 4 are "05", the same case where BasicOption1
        /// gives "3". Values shorter than 4 characters give blank.
        /// </summary>
        public static IRecode SetVisitTypeTo_1(this IRecode obj) => obj.AddValueRecode("Return 1 when substring(@Enc,3,2) is 05, ie, BOP1 = 3", (value) => !string.IsNullOrEmpty(value) && value.Length >= 4 ?
                (value.Substring(2, 2) == "05" ? "1" : "") : "");

        /// <summary>
        /// Uses the same test as SetVisitTypeTo_1: characters at indexes 2 and 3 equal to "05" give
        /// "11001". For example "ER0512" gives "11001", "ER0812" gives "" and a value under four
        /// characters gives "".
        /// </summary>
        public static IRecode ProviderRegisterNurse(this IRecode obj) => obj.AddValueRecode("Return Provider or Provider Service 11001 when substring(@Enc,3,2) is 05, ie, BOP1 = 3", (value) => !string.IsNullOrEmpty(value) && value.Length >= 4 ?
                (value.Substring(2, 2) == "05" ? "11001" : "") : "");

        /// <summary>
        /// Same "05" test at indexes 2 and 3 as SetVisitTypeTo_1, giving "3" when it matches and ""
        /// otherwise.
        /// </summary>
        public static IRecode DalroNix_ProviderType_ConditionallySetTo3(this IRecode obj) => obj.AddValueRecode("Return Provider Type 3 when substring(@Enc,3,2) is 05, ie, BOP1 = 3", (value) => !string.IsNullOrEmpty(value) && value.Length >= 4 ?
                (value.Substring(2, 2) == "05" ? "3" : "") : "");

        /// <summary>
        /// Ignores the incoming value and works from the record type and two manufacturer fields:
        /// an H record with manufacturer 1 or 4 gives "1", a K record with manufacturer 1 gives
        /// "3", and anything else gives "".
        /// </summary>
        public static IRecode CJRR_Component1(this IRecode obj) =>
            obj.AddTransmissionRecode("Returns CJRR Component1 value depending on the Record Type and Manufacturers", (transmission, layout, element, value) =>
            {
                // Record type is trimmed and upper-cased, so "h " is treated as "H". These
                // indexers have no null-conditional, so the named elements must exist in the
                // layout.
                string recordType = layout.LayoutElements["RecordType"].GetValue(transmission).Trim().ToUpper();
                string manufacturer1 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.1"].GetValue(transmission).Trim();
                string manufacturer4 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.4"].GetValue(transmission).Trim();
                string result = "";
                // The H test is checked first; since a record has one type, at most one branch
                // applies. For example a K record with only manufacturer 4 filled gives "".
                if (recordType == "H" && (manufacturer1.Length > 0 || manufacturer4.Length > 0))
                    result = "1"; //CJRR:CJRR2017.3.1.8.23
                else if (recordType == "K" && manufacturer1.Length > 0)
                    result = "3"; //CJRR:CJRR2017.3.1.15.23
                return result;
            });

        /// <summary>
        /// An H record with manufacturer 7 or 10 gives "2", and a K record with manufacturer 4 or 7
        /// gives "4". Manufacturer 1 plays no part here.
        /// </summary>
        public static IRecode CJRR_Component2(this IRecode obj) =>
            obj.AddTransmissionRecode("Returns CJRR Component2 value depending on the Record Type and Manufacturers", (transmission, layout, element, value) =>
            {
                string recordType = layout.LayoutElements["RecordType"].GetValue(transmission).Trim().ToUpper();
                string manufacturer4 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.4"].GetValue(transmission).Trim();
                string manufacturer7 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.7"].GetValue(transmission).Trim();
                string manufacturer10 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.10"].GetValue(transmission).Trim();
                string result = "";
                // For example an H record with only manufacturer 4 filled gives "" here, although
                // CJRR_Component1 gives "1" for it.
                if (recordType == "H" && (manufacturer7.Length > 0 || manufacturer10.Length > 0))
                    result = "2"; //CJRR:CJRR2017.3.1.8.35
                else if (recordType == "K" && (manufacturer4.Length > 0 || manufacturer7.Length > 0))
                    result = "4"; //CJRR:CJRR2017.3.1.15.35
                return result;
            });

        /// <summary>
        /// Only K records can produce a value here: "5" when manufacturer 10 is filled; H records
        /// always give "".
        /// </summary>
        public static IRecode CJRR_Component3(this IRecode obj) =>
            obj.AddTransmissionRecode("Returns CJRR Component3 value depending on the Record Type and Manufacturers", (transmission, layout, element, value) =>
            {
                string recordType = layout.LayoutElements["RecordType"].GetValue(transmission).Trim().ToUpper();
                string manufacturer10 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.10"].GetValue(transmission).Trim();
                string result = "";
                if (recordType == "K" && manufacturer10.Length > 0)
                    result = "5"; //CJRR:CJRR2017.3.1.15.47
                return result;
            });
        /// <summary>
        /// The numeric values are compared with &lt; and &gt;= in CJRRParts_ComponentOccurrence, so
        /// their order decides which component each position belongs to.
        /// </summary>
        public enum ComponentPosition
        {
            Position23 = 23, //CJRR2017.3.1.15.23
            Position35 = 35, //CJRR2017.3.1.15.35
            Position47 = 47, //CJRR2017.3.1.15.47
            Position59 = 59, //CJRR2017.3.1.15.59
        }

        /// <summary>
        /// Maps a fixed component position and the record's manufacturer fields to an occurrence
        /// digit, giving "0" when no rule matches. For H records, positions 23 and 35 use
        /// manufacturers 1 or 4 and give "1", while positions 47 and 59 use manufacturers 7 or 10
        /// and give "2". For K records, position 23 uses manufacturer 1 and gives "1", positions 35
        /// and 47 use manufacturers 4 or 7 and give "2", and position 59 uses manufacturer 10 and
        /// gives "3".
        /// </summary>
        public static IRecode CJRRParts_ComponentOccurrence(this IRecode obj, ComponentPosition position) =>
            obj.AddTransmissionRecode("Returns CJRRParts ComponentOccurrence value depending on the Record Type, Manufacturer and its component position in the 2017 CJRR submission", (transmission, layout, element, value) =>
            {
                // The enum value is used as a plain number so the range checks below can use < and
                // >=.
                int componentPosition = (int)position;

                string recordType = layout.LayoutElements["RecordType"].GetValue(transmission).Trim().ToUpper();
                string manufacturer1 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.1"].GetValue(transmission).Trim();
                string manufacturer4 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.4"].GetValue(transmission).Trim();
                string manufacturer7 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.7"].GetValue(transmission).Trim();
                string manufacturer10 = layout.LayoutElements["VH_CJRR_Parts.Manufacturer.10"].GetValue(transmission).Trim();

                // Unlike the Component recodes above, the fallback is "0" rather than a blank.
                string result = "0";
                //component 1
                if (recordType == "H" && (componentPosition < (int)ComponentPosition.Position47) && (manufacturer1.Length > 0 || manufacturer4.Length > 0))
                    result = "1";
                else if (recordType == "H" && (componentPosition >= (int)ComponentPosition.Position47) && (manufacturer7.Length > 0 || manufacturer10.Length > 0))
                    result = "2";
                else if (recordType == "K" && (componentPosition < (int)ComponentPosition.Position35) && manufacturer1.Length > 0)
                    result = "1";
                //component 2
                else if (recordType == "K" && (componentPosition >= (int)ComponentPosition.Position35) && (componentPosition < (int)ComponentPosition.Position59) && (manufacturer4.Length > 0 || manufacturer7.Length > 0))
                    result = "2";
                //component 3
                else if (recordType == "K" && componentPosition >= (int)ComponentPosition.Position59 && manufacturer10.Length > 0)
                    result = "3";
                return result;
            });

        /// <summary>
        /// Any non-empty value, even spaces, becomes "True"; Length is read without a null check,
        /// so a non-null value is expected.
        /// </summary>
        public static IRecode DefaultToTrue(this IRecode obj) => obj.AddValueRecode("Default OCAN_OtherContact.OtherContact to True when ContactType has a value", (value) => value.Length > 0 ? "True" : "");

        /// <summary>
        /// Same rule as DefaultToTrue, giving "Y".
        /// </summary>
        public static IRecode DefaultToY(this IRecode obj) => obj.AddValueRecode("Default to Y when there is a value", (value) => value.Length > 0 ? "Y" : "");

        /// <summary>
        /// Drops the first two and last three characters of the value.
        /// </summary>
        public static IRecode RegisterNumber_MediTech(this IRecode obj) => obj.AddValueRecode("Return Register Number: Drop first 2 chars and last 3 chars from Enc#. ER082200/22 ==> 082200", (value) =>
        {
            string result;
            // A null or empty value gives "" before any substring is taken.
            if (string.IsNullOrEmpty(value) || value.Length <= 0)
                result = "";
            else
            {
                // Two characters come off the front and three off the end: "ER082200/22" has 11
                // characters, so the length is 6 and Substring(2, 6) gives "082200". Values
                // shorter than 5 characters give a negative length here.
                int length = value.Length - 5;
                value = value.Substring(2, length);
                result = value;
            }
            return result;
        });

        /// <summary>
        /// Passes the incoming value through only when the record's AA8_FA field is exactly "01" or
        /// its AA8_QA field is exactly "5"; otherwise it returns "".
        /// </summary>
        public static IRecode CCRS_A3_Criteria(this IRecode obj) =>
            obj.AddTransmissionRecode("Returns CCRS A3 (Assessment Reference Date) when AA8 is 01 (Full Admission) or 5 (Quarterly)", (transmission, layout, element, value) =>
            {
                string result = "";
                // A null or empty value returns "" at once, without reading the other fields.
                if (string.IsNullOrEmpty(value)) return result;
                // Reads fields through the element's own layout rather than the layout parameter.
                ILayoutElements elements = element.Layout.LayoutElements;
                string CCRS_A8_FA = elements["VH_Record.AA8_FA"].GetValue(transmission);
                string CCRS_A8_QA = elements["VH_Record.AA8_QA"].GetValue(transmission);
                // The comparisons are exact with no trimming, so "1", "01 " or "05" in these
                // fields do not match.
                if ((CCRS_A8_FA == "01") || (CCRS_A8_QA == "5"))
                    result = value;
                return result;
            });

        /// <summary>
        /// Any non-empty value, including whitespace, is replaced by defaultValue; an empty value
        /// gives "". Length is read directly, so a non-null value is expected.
        /// </summary>
        public static IRecode IfNotBlank_DefaultTo(this IRecode obj, string defaultValue) => obj.AddValueRecode("Default to 1", (value) => value.Length > 0 ? defaultValue : "");

        /// <summary>
        /// IsNullOrWhiteSpace treats null, empty and whitespace-only as blank and returns
        /// defaultValue; any other value is returned untrimmed.
        /// </summary>
        public static IRecode IfBlank_DefaultTo(this IRecode obj, string defaultValue) => obj.AddValueRecode("Default to value if blank", (value) =>
                                                                                            string.IsNullOrWhiteSpace(value) ?
                                                                                            defaultValue : value);

        /// <summary>
        /// Never returns a blank: an exact, case-sensitive match gives "1", and anything else, null
        /// included, gives "0".
        /// </summary>
        public static IRecode IfMatched_DefaultTo_1(this IRecode obj, string matchtValue) => obj.AddValueRecode("Default to 1", (value) => value == matchtValue ? "1" : "0");

        /// <summary>
        /// pos and delimeter are handed straight to GetFieldByDelimeter, which decides whether
        /// positions count from 0 or 1 and what a missing position returns.
        /// </summary>
        public static IRecode GetSplitFieldsByPos(this IRecode obj, int pos, char delimeter) => obj.AddValueRecode("Split String and get position string", (value) => value.GetFieldByDelimeter(pos, delimeter));

        #region Occurrence Specific
        /// <summary>
        /// Like GetSplitFieldsByPos, but the position comes from the target occurrence of the
        /// element being filled, so each occurrence of a repeating field picks its own piece of the
        /// same delimited value.
        /// </summary>
        public static IRecode GetSplitFieldsByOccurrence(this IRecode obj, char delimeter) => obj.AddTransmissionRecode("Split String and get string by occ", (transmission, layout, element, value) =>
        {
            // The element is turned into its incoming form to reach WinRecsTarget, which holds the
            // occurrence number.
            var incomingElement = element.AsIncomingElement();
            //Previous VH length validation is not required as this occurrence is established from VH length
            var occurrence = incomingElement.WinRecsTarget.OccurrenceNumber;
            // The occurrence number is used as the position unchanged; for example, for occurrence
            // 2 with ',' this is value.GetFieldByDelimeter(2, ',').
            return value.GetFieldByDelimeter(occurrence, delimeter);
        });
        #endregion Occurrence Specific

        /// <summary>
        /// Delegates to the string extension of the same name, passing the value and defaultValue
        /// straight through.
        /// </summary>
        public static IRecode GetDefaultIfValueNoBlank(this IRecode obj, string defaultValue) => obj.AddValueRecode("Default to value if blank", (value) => value.GetDefaultIfValueNoBlank(defaultValue));

        /// <summary>
        /// Every occurrence of the character is removed, not just the first: RemoveCharacter('-')
        /// turns "12-34-5" into "12345". Replace is called on the value itself, so a non-null value
        /// is expected.
        /// </summary>
        public static IRecode RemoveCharacter(this IRecode obj, char characterToRemove) => obj.AddValueRecode("Replace character with empty string", (value) => value.Replace(characterToRemove.ToString(), ""));

        #endregion

        #endregion
    }
}
