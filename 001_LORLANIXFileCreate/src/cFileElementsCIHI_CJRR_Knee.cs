/*
 * Builds the pipe-delimited element layout for knee records, chosen by the fiscal batch year.
 * Execute checks the year and passes the work to Execute2013. Execute2013 creates a
 * cDelimitedElements with a '|' separator and fills it with 78 cDelimitedElement definitions in a
 * fixed order. Each definition carries an ID, a name, a record type, a format, a data type, a
 * justification, a position equal to its ID, and a maximum length. The insert layout class stores
 * the result in its FileElements when it is constructed, so this list sets how every field of that
 * layout is described.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// Static and stateless: each call to Execute builds a new element collection, so one caller's
    /// changes to its collection do not reach another caller's.
    /// </summary>
    internal static class cFileElementsCIHI_CJRR_Knee
    {
        /// <summary>
        /// Takes the batch year as text, such as "2013" or "2019". It returns the element layout
        /// for that year, or null when the parsed year is below 2013. A caller that stores the
        /// result, such as the insert layout constructor, therefore holds null for early years.
        /// </summary>
        public static IFileElements Execute(string fiscalBatchYear)
        {
            // The year is compared as a number, so "2012" returns null, while "2013" and any value
            // that parses to 2013 or higher go on to the switch below. What a non-numeric string
            // yields here is decided by cCommonMethods.ParseInteger.
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2013)
                return null;

            // Both arms call Execute2013, so every year that passes the check above ("2013",
            // "2016", "2024" and so on) gets the same layout. A layout for a later year would need
            // its own arm here. The trailing ! only silences the nullable warning, because
            // Execute2013 always returns an object.
            return (fiscalBatchYear switch
            {
                "2013" => Execute2013(),
                _ => Execute2013(),
            })!;
        }

        /// <summary>
        /// Creates the full 78-element layout. Elements are included in ascending FileElementID
        /// order, and the unnamed position argument repeats the ID. Inserting or removing a line
        /// therefore means renumbering both values on every later line so that they stay equal.
        /// </summary>
        private static IFileElements Execute2013()
        {
            // The single character '|' given here is the separator for every element added below;
            // none of the element definitions carries a delimiter of its own.
            IFileElements result = new cDelimitedElements("|");

            // Element 1 is the only entry with eFileElementFormat.Zero and right justification; it
            // is numeric and allows up to 11 characters. Every other element uses
            // eFileElementFormat.None and eFileElementJustification.None, so this is the one field
            // whose format and justification settings differ from the rest.
            result.Include(new cDelimitedElement(FileElementID: "1", Name: "FK50001", RecordType: 1, Format: eFileElementFormat.Zero, DataType: eFileElementDataType.Numeric, Justified: eFileElementJustification.Right, 1, MaximumLength: 11));
            // Elements 2 through 22 all belong to record type 1 and each has its own name, unlike
            // the grouped elements from 23 on. Their lengths range from 1 character (elements 2, 5
            // and 19) up to 25 (elements 7, 8 and 9).
            result.Include(new cDelimitedElement(FileElementID: "2", Name: "FK50102", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 2, MaximumLength: 1));
            // Only elements 1, 3, 6, 18 and 19 use the numeric data type; this one allows 4
            // characters and element 6 allows 11.
            result.Include(new cDelimitedElement(FileElementID: "3", Name: "FK50103", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Numeric, Justified: eFileElementJustification.None, 3, MaximumLength: 4));
            result.Include(new cDelimitedElement(FileElementID: "4", Name: "FK50104", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 4, MaximumLength: 2));
            result.Include(new cDelimitedElement(FileElementID: "5", Name: "FK50105", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 5, MaximumLength: 1));
            result.Include(new cDelimitedElement(FileElementID: "6", Name: "FK50107", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Numeric, Justified: eFileElementJustification.None, 6, MaximumLength: 11));
            result.Include(new cDelimitedElement(FileElementID: "7", Name: "FK50109", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 7, MaximumLength: 25));
            result.Include(new cDelimitedElement(FileElementID: "8", Name: "FK50110", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 8, MaximumLength: 25));
            result.Include(new cDelimitedElement(FileElementID: "9", Name: "FK50112", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 9, MaximumLength: 25));
            result.Include(new cDelimitedElement(FileElementID: "10", Name: "FK50114", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 10, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "11", Name: "FK50115", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 11, MaximumLength: 12));
            // First of the two date elements, limited to 8 characters; the other, element 17,
            // allows 12, so the two dates do not share a length limit.
            result.Include(new cDelimitedElement(FileElementID: "12", Name: "FK50117", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Date, Justified: eFileElementJustification.None, 12, MaximumLength: 8));
            result.Include(new cDelimitedElement(FileElementID: "13", Name: "FK50118", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 13, MaximumLength: 2));
            result.Include(new cDelimitedElement(FileElementID: "14", Name: "FK50119", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 14, MaximumLength: 6));
            result.Include(new cDelimitedElement(FileElementID: "15", Name: "FK50120", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 15, MaximumLength: 5));
            result.Include(new cDelimitedElement(FileElementID: "16", Name: "FK50121", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 16, MaximumLength: 12));
            // Date element with a 12-character maximum, four more than the 8 allowed for element
            // 12, so a change to date handling has to respect both limits.
            result.Include(new cDelimitedElement(FileElementID: "17", Name: "FK50122", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Date, Justified: eFileElementJustification.None, 17, MaximumLength: 12));
            // Element 18 is numeric with up to 12 characters, while element 19 right after it is
            // numeric with only 1.
            result.Include(new cDelimitedElement(FileElementID: "18", Name: "FK50123", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Numeric, Justified: eFileElementJustification.None, 18, MaximumLength: 12));
            result.Include(new cDelimitedElement(FileElementID: "19", Name: "FK50124", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.Numeric, Justified: eFileElementJustification.None, 19, MaximumLength: 1));
            result.Include(new cDelimitedElement(FileElementID: "20", Name: "FK50125", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 20, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "21", Name: "FK50126", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 21, MaximumLength: 2));
            result.Include(new cDelimitedElement(FileElementID: "22", Name: "FK50127", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 22, MaximumLength: 3));
            // From here the names come in groups of four, with suffixes 04, 05, 06 and 07, and
            // each group is repeated for record types 1, 2 and 3. For FK51004 to FK51007 this
            // gives IDs 23 to 26 for type 1, 27 to 30 for type 2 and 31 to 34 for type 3. The same
            // Name thus occurs three times, and only the ID, record type and position tell the
            // copies apart.
            result.Include(new cDelimitedElement(FileElementID: "23", Name: "FK51004", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 23, MaximumLength: 3));
            // In this group the 05, 06 and 07 members each allow 60 characters, while the 04
            // member allows 3.
            result.Include(new cDelimitedElement(FileElementID: "24", Name: "FK51005", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 24, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "25", Name: "FK51006", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 25, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "26", Name: "FK51007", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 26, MaximumLength: 60));
            // Record type 2 copy of the same four names, with the same data type and lengths as
            // the type 1 copy above. A length change to one copy does not carry over to the other
            // copies.
            result.Include(new cDelimitedElement(FileElementID: "27", Name: "FK51004", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 27, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "28", Name: "FK51005", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 28, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "29", Name: "FK51006", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 29, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "30", Name: "FK51007", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 30, MaximumLength: 60));
            // The record type 3 copy closes the first group at ID 34; the next group starts at 35
            // with record type 1 again.
            result.Include(new cDelimitedElement(FileElementID: "31", Name: "FK51004", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 31, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "32", Name: "FK51005", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 32, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "33", Name: "FK51006", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 33, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "34", Name: "FK51007", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 34, MaximumLength: 60));
            // Same three-copy pattern for FK51104 to FK51107 (IDs 35 to 46), with the same lengths
            // as the first group: 3, 60, 60 and 60.
            result.Include(new cDelimitedElement(FileElementID: "35", Name: "FK51104", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 35, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "36", Name: "FK51105", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 36, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "37", Name: "FK51106", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 37, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "38", Name: "FK51107", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 38, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "39", Name: "FK51104", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 39, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "40", Name: "FK51105", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 40, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "41", Name: "FK51106", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 41, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "42", Name: "FK51107", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 42, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "43", Name: "FK51104", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 43, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "44", Name: "FK51105", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 44, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "45", Name: "FK51106", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 45, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "46", Name: "FK51107", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 46, MaximumLength: 60));
            // Third group, FK51204 to FK51207 (IDs 47 to 58). It keeps the 3-character 04 member
            // but narrows the 05 member to 45 characters; 06 and 07 stay at 60.
            result.Include(new cDelimitedElement(FileElementID: "47", Name: "FK51204", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 47, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "48", Name: "FK51205", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 48, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "49", Name: "FK51206", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 49, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "50", Name: "FK51207", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 50, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "51", Name: "FK51204", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 51, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "52", Name: "FK51205", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 52, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "53", Name: "FK51206", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 53, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "54", Name: "FK51207", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 54, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "55", Name: "FK51204", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 55, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "56", Name: "FK51205", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 56, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "57", Name: "FK51206", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 57, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "58", Name: "FK51207", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 58, MaximumLength: 60));
            // Fourth group, FK51304 to FK51307 (IDs 59 to 70), repeats the third group's lengths
            // of 3, 45, 60 and 60 across all three record types.
            result.Include(new cDelimitedElement(FileElementID: "59", Name: "FK51304", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 59, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "60", Name: "FK51305", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 60, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "61", Name: "FK51306", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 61, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "62", Name: "FK51307", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 62, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "63", Name: "FK51304", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 63, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "64", Name: "FK51305", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 64, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "65", Name: "FK51306", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 65, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "66", Name: "FK51307", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 66, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "67", Name: "FK51304", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 67, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "68", Name: "FK51305", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 68, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "69", Name: "FK51306", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 69, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "70", Name: "FK51307", RecordType: 3, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 70, MaximumLength: 60));
            // The last group, FK51404 to FK51407, appears only for record types 1 and 2 (IDs 71 to
            // 78) and has no record type 3 copy. That is why the list ends at 78 rather than 82.
            result.Include(new cDelimitedElement(FileElementID: "71", Name: "FK51404", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 71, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "72", Name: "FK51405", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 72, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "73", Name: "FK51406", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 73, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "74", Name: "FK51407", RecordType: 1, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 74, MaximumLength: 60));
            result.Include(new cDelimitedElement(FileElementID: "75", Name: "FK51404", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 75, MaximumLength: 3));
            result.Include(new cDelimitedElement(FileElementID: "76", Name: "FK51405", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 76, MaximumLength: 45));
            result.Include(new cDelimitedElement(FileElementID: "77", Name: "FK51406", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 77, MaximumLength: 60));
            // Element 78 is the final field: 22 single elements, four groups of twelve and one
            // group of eight give 22 + 48 + 8 = 78.
            result.Include(new cDelimitedElement(FileElementID: "78", Name: "FK51407", RecordType: 2, Format: eFileElementFormat.None, DataType: eFileElementDataType.AlphaNumeric, Justified: eFileElementJustification.None, 78, MaximumLength: 60));

            // The collection is returned fully populated, so callers receive the complete layout
            // from a single call.
            return result;
        }
    }
}
