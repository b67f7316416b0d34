/*
 * Builds the 2013 layout of one fixed-width record, 2800 characters long, as a list of field
 * definitions. Each definition carries a label, a key, an occurrence number, a format, a data
 * type, a justification, and a start and length. Execute2013 creates a single cFixLenElements and
 * calls Include once per field in ascending start order, so the positions chain with no gap from 1
 * up to the Filler that ends at 2800. Repeating groups are written out one occurrence at a time,
 * keeping the same key while the occurrence number rises. The only input, institutionNumber,
 * decides through its first character whether positions 96 to 112 are typed Retired or
 * AlphaNumeric. Every other definition is fixed.
 */
using System;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// These elements are defined for the CIHI DAD standard file
    /// </summary>
    internal static partial class cFileElementsCIHI_DAD
    {
        /// <summary>
        /// Returns a new element list on every call, so callers never share one instance. Only the
        /// first character of institutionNumber is read. A null argument fails at Substring with a
        /// NullReferenceException, and an empty string fails with an ArgumentOutOfRangeException,
        /// before any branch element is added. Because myElements is local, such a failure leaves
        /// no partly built layout behind. The method is private, so only members of this partial
        /// class can reach it.
        /// </summary>
        private static IFileElements Execute2013(string institutionNumber)
        {
            // The 2800 passed here matches the layout built below. The last element, Filler,
            // starts at 2780 and is 21 long, so it covers 2780 through 2800 inclusive (2780 + 21 −
            // 1 = 2800). Any change to a length or start further down must keep that end point, or
            // the definitions and this record width will disagree.
            IFileElements myElements = new cFixLenElements(2800);

            // The last two numbers act as start position and length. Positions begin at 1, and
            // each element's start equals the previous start plus the previous length: this one
            // covers 1 to 5, so the next begins at 6. The third argument is 1 for fields that
            // occur once and counts up inside repeating groups. This first field pairs Zero format
            // with Right justification on AlphaNumeric data, a combination also used further down
            // for several numeric-looking codes.
            myElements.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
            // Starts at 6 because the element before it covers 1 to 5 (1 + 5 = 6). It is 4 long,
            // so the next start is 10. Numeric fields do not all share one format: this one uses
            // Space and None, while the two after the next use Zero and Right. The type alone
            // therefore does not decide padding; each element states its own format and
            // justification.
            myElements.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
            myElements.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
            // Numeric with Zero format and Right justification, 2 long at 12 to 13. It sits
            // directly after the 2-long field at 10 to 11, keeping the chain intact (10 + 2 = 12).
            myElements.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
            // A 3-long Zero/Right numeric at 14 to 16. The next element starts at 17 (14 + 3).
            myElements.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
            // The first single-position Alpha element, at 17. It uses Space format with no
            // justification, the same settings most one-character fields in this layout use. Its
            // key, FK10009, is numbered out of step with the FK100xx keys around it, and that
            // ordering is kept as written.
            myElements.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
            // AlphaNumeric with Zero/Right, 2 long at 18 to 19. It is followed by a run of
            // Space/Right AlphaNumeric fields of 10, 7, 10 and 10 characters, which end at 56.
            myElements.Include(new cFixLenElement("0108", "FK10019", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 2));
            // A 10-long Space/Right field at 20 to 29. With the 7-long field at 30 and two more
            // 10-long fields at 37 and 47, this run ends at 56, and 0301 picks up at 57.
            myElements.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 20, 10));
            myElements.Include(new cFixLenElement("0110", "FK10022", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 30, 7));
            myElements.Include(new cFixLenElement("0111", "FK10023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 37, 10));
            myElements.Include(new cFixLenElement("0112", "FK10024", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 47, 10));
            // The first Left-justified field, 12 long at 57 to 68. Left justification appears
            // mostly on code-like text fields further down, such as 1002 and 1102 to 1105, while
            // identifiers in this opening block are Right-justified.
            myElements.Include(new cFixLenElement("0301", "FK10102", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 57, 12));
            // Right-justified 6-long field at 69 to 74, followed by a 7-long field at 75 to 81 (69
            // + 6 = 75, 75 + 7 = 82).
            myElements.Include(new cFixLenElement("0302", "FK10104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 69, 6));
            myElements.Include(new cFixLenElement("0303", "FK10105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 75, 7));
            // Single Alpha position at 82, then two 2-long AlphaNumeric fields at 83 and 85 with
            // no justification. Together they fill 82 to 86, so the date field begins at 87.
            myElements.Include(new cFixLenElement("0304", "FK10106", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 82, 1));
            myElements.Include(new cFixLenElement("0305", "FK10107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 83, 2));
            myElements.Include(new cFixLenElement("0306", "FK10108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 85, 2));
            // The label here is written "00308" with five characters, unlike the four-character
            // labels around it, and is kept as it stands. The field is a Date, 8 long, covering 87
            // to 94. Every Date element in this layout is 8 long and every Time element is 4 long.
            myElements.Include(new cFixLenElement("00308", "FK10109", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 87, 8));
            // The last fixed field before the branch, one position at 95. The branch that follows
            // must start at 96 in both arms, and both arms do.
            myElements.Include(new cFixLenElement("0309", "FK10113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 95, 1));
            // Compares only the first character of institutionNumber with "5", using ordinal,
            // case-sensitive string equality. For example, "51234" takes the Retired arm and
            // "41234" takes the AlphaNumeric arm, as would " 5123" with a leading space, since its
            // first character is a space. Both arms add the same 17 labels, keys, starts and
            // lengths. Only the data type argument differs, so later positions never shift with
            // the input.
            if (institutionNumber.Substring(0, 1) == @"5")
            {
                // The first of 17 one-position elements, 0311 to 0327, covering 96 to 112. In this
                // arm each is typed Retired instead of AlphaNumeric. Format, justification, start
                // and length are unchanged, so the slot still takes its place in the
                // 2800-character record, and whatever Retired triggers inside cFixLenElement
                // applies only to these positions.
                myElements.Include(new cFixLenElement("0311", "FK10211", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 96, 1));
                myElements.Include(new cFixLenElement("0312", "FK10212", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 97, 1));
                myElements.Include(new cFixLenElement("0313", "FK10213", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 98, 1));
                myElements.Include(new cFixLenElement("0314", "FK10214", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 99, 1));
                myElements.Include(new cFixLenElement("0315", "FK10215", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 100, 1));
                myElements.Include(new cFixLenElement("0316", "FK10216", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 101, 1));
                myElements.Include(new cFixLenElement("0317", "FK10217", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 102, 1));
                myElements.Include(new cFixLenElement("0318", "FK10218", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 103, 1));
                // The ninth of the 17 Retired positions, at 104. The run rises by exactly one
                // position per label: 0311 is at 96, so 0319 is at 96 + 8 = 104.
                myElements.Include(new cFixLenElement("0319", "FK10219", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 104, 1));
                myElements.Include(new cFixLenElement("0320", "FK10220", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 105, 1));
                myElements.Include(new cFixLenElement("0321", "FK10221", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 106, 1));
                myElements.Include(new cFixLenElement("0322", "FK10222", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 107, 1));
                myElements.Include(new cFixLenElement("0323", "FK10223", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 108, 1));
                myElements.Include(new cFixLenElement("0324", "FK10224", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 109, 1));
                myElements.Include(new cFixLenElement("0325", "FK10225", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 110, 1));
                myElements.Include(new cFixLenElement("0326", "FK10226", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 111, 1));
                // The last Retired element, 0327 at 112 (96 + 16). The run has 17 labels, 0311
                // through 0327, so it fills 96 to 112 with no gap or overlap.
                myElements.Include(new cFixLenElement("0327", "FK10227", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 112, 1));
            }
            else
            {
                // The AlphaNumeric arm. It repeats the same 17 labels, keys and positions, 96 to
                // 112, as the Retired arm, so a change to any start, length or key here must be
                // made in both arms to keep the record aligned.
                myElements.Include(new cFixLenElement("0311", "FK10211", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 96, 1));
                myElements.Include(new cFixLenElement("0312", "FK10212", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 97, 1));
                myElements.Include(new cFixLenElement("0313", "FK10213", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 1));
                myElements.Include(new cFixLenElement("0314", "FK10214", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 99, 1));
                myElements.Include(new cFixLenElement("0315", "FK10215", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 100, 1));
                myElements.Include(new cFixLenElement("0316", "FK10216", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 101, 1));
                myElements.Include(new cFixLenElement("0317", "FK10217", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 102, 1));
                myElements.Include(new cFixLenElement("0318", "FK10218", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 103, 1));
                // 0319 at 104, matching its position in the Retired arm. Only the data type
                // differs between the arms for any given label.
                myElements.Include(new cFixLenElement("0319", "FK10219", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 104, 1));
                myElements.Include(new cFixLenElement("0320", "FK10220", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 105, 1));
                myElements.Include(new cFixLenElement("0321", "FK10221", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 106, 1));
                myElements.Include(new cFixLenElement("0322", "FK10222", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 107, 1));
                myElements.Include(new cFixLenElement("0323", "FK10223", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 108, 1));
                myElements.Include(new cFixLenElement("0324", "FK10224", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 109, 1));
                myElements.Include(new cFixLenElement("0325", "FK10225", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 110, 1));
                myElements.Include(new cFixLenElement("0326", "FK10226", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 111, 1));
                // Last AlphaNumeric element of the branch, 0327 at 112. After either arm the next
                // free position is 113, where the shared definitions resume.
                myElements.Include(new cFixLenElement("0327", "FK10227", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 112, 1));
            }

            // Runs for every institutionNumber that passed the Substring call. It starts at 113 in
            // both cases because each arm ended at 112. This Date field (113 to 120) and the
            // 4-long Time at 121 to 124 form the first date and time pair after the branch.
            myElements.Include(new cFixLenElement("0401", "FK10302", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 113, 8));
            myElements.Include(new cFixLenElement("0402", "FK10303", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 121, 4));
            // 5-long AlphaNumeric at 125 to 129. It is followed by three single Alpha positions at
            // 130, 131 and 132 and one AlphaNumeric position at 133.
            myElements.Include(new cFixLenElement("0404", "FK10304", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 125, 5));
            myElements.Include(new cFixLenElement("0405", "FK10305", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 130, 1));
            myElements.Include(new cFixLenElement("0406", "FK10306", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 131, 1));
            myElements.Include(new cFixLenElement("0407", "FK10307", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 132, 1));
            myElements.Include(new cFixLenElement("0408", "FK10308", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 133, 1));
            // A second date and time pair: Date at 134 to 141 and Time at 142 to 145. The labels
            // jump from 0408 to 0413 while the positions stay contiguous, so label numbers are not
            // a guide to spacing.
            myElements.Include(new cFixLenElement("0413", "FK10309", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 134, 8));
            myElements.Include(new cFixLenElement("0414", "FK10310", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 142, 4));
            // A third date and time pair, 0501 at 146 to 153 and 0502 at 154 to 157. Then come a
            // 5-long field at 158 and a 2-long field at 163, which bring the record to 165.
            myElements.Include(new cFixLenElement("0501", "FK10402", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 146, 8));
            myElements.Include(new cFixLenElement("0502", "FK10403", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 154, 4));
            myElements.Include(new cFixLenElement("0504", "FK10404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 158, 5));
            myElements.Include(new cFixLenElement("0505", "FK10405", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 163, 2));
            // Key FK10903 first appears here as occurrence 1, 3 long at 165 to 167. The same key
            // returns on 0801-01 to 0801-03 as occurrences 2 to 4, so one key spans this single
            // field and the repeating group a few positions later.
            myElements.Include(new cFixLenElement("0701", "FK10903", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 165, 3));
            // Numeric with Zero/Right, 4 long at 168 to 171, followed by a one-position field at
            // 172. Key FK10502 here and FK10503 on the next line belong to a key series that
            // reappears far later as FK10504 on 1309.
            myElements.Include(new cFixLenElement("0703", "FK10502", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 168, 4));
            myElements.Include(new cFixLenElement("0704", "FK10503", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 172, 1));
            // Starts a group of three 8-character pairs, a 3-long code and a 5-long Zero/Right
            // number, over 173 to 196. Occurrence k of the pair starts at 173 + 8 × (k − 1). The
            // label suffix and the occurrence number differ by one here: 0801-01 carries
            // occurrence 2, continuing FK10903 from 0701.
            myElements.Include(new cFixLenElement("0801-01", "FK10903", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 173, 3));
            myElements.Include(new cFixLenElement("0803-01", "FK10905", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 176, 5));
            // Second pair of the 0801/0803 group, at 173 + 8 = 181. Its code covers 181 to 183 and
            // its number 184 to 188. The occurrence argument is 3 while the label suffix is -02.
            myElements.Include(new cFixLenElement("0801-02", "FK10903", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 181, 3));
            myElements.Include(new cFixLenElement("0803-02", "FK10905", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 184, 5));
            // Third and last pair, at 173 + 16 = 189. The number field ends at 196 (192 + 5 − 1),
            // so the next group begins at 197.
            myElements.Include(new cFixLenElement("0801-03", "FK10903", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 189, 3));
            myElements.Include(new cFixLenElement("0803-03", "FK10905", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 192, 5));
            // Starts a group of 8 occurrences, each 21 characters: a 1-long code, a 15-long
            // Zero/Right number and a 5-long Zero/Right AlphaNumeric value (1 + 15 + 5 = 21).
            // Occurrence k starts at 197 + 21 × (k − 1). The key stays the same across occurrences
            // and only the third argument and the label suffix change.
            myElements.Include(new cFixLenElement("0901-01", "FK11003", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 197, 1));
            // The 15-long numeric field of occurrence 1, at 198 to 212. Zero format with Right
            // justification is the setting used for every 0902 entry, so each occurrence keeps the
            // same fill behaviour.
            myElements.Include(new cFixLenElement("0902-01", "FK11004", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 198, 15));
            myElements.Include(new cFixLenElement("0903-01", "FK11005", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 213, 5));
            // Occurrence 2 starts at 197 + 21 = 218. Its three fields sit at 218, 219 to 233 and
            // 234 to 238.
            myElements.Include(new cFixLenElement("0901-02", "FK11003", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 218, 1));
            myElements.Include(new cFixLenElement("0902-02", "FK11004", 2, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 219, 15));
            myElements.Include(new cFixLenElement("0903-02", "FK11005", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 234, 5));
            myElements.Include(new cFixLenElement("0901-03", "FK11003", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 239, 1));
            myElements.Include(new cFixLenElement("0902-03", "FK11004", 3, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 240, 15));
            myElements.Include(new cFixLenElement("0903-03", "FK11005", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 255, 5));
            // Occurrence 4 starts at 197 + 21 × 3 = 260. The 15-long field covers 261 to 275 and
            // the 5-long field 276 to 280.
            myElements.Include(new cFixLenElement("0901-04", "FK11003", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 260, 1));
            myElements.Include(new cFixLenElement("0902-04", "FK11004", 4, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 261, 15));
            myElements.Include(new cFixLenElement("0903-04", "FK11005", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 276, 5));
            myElements.Include(new cFixLenElement("0901-05", "FK11003", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 281, 1));
            myElements.Include(new cFixLenElement("0902-05", "FK11004", 5, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 282, 15));
            myElements.Include(new cFixLenElement("0903-05", "FK11005", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 297, 5));
            // Occurrence 6 starts at 197 + 21 × 5 = 302, with its number at 303 to 317 and its
            // 5-long value at 318 to 322.
            myElements.Include(new cFixLenElement("0901-06", "FK11003", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 302, 1));
            myElements.Include(new cFixLenElement("0902-06", "FK11004", 6, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 303, 15));
            myElements.Include(new cFixLenElement("0903-06", "FK11005", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 318, 5));
            myElements.Include(new cFixLenElement("0901-07", "FK11003", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 323, 1));
            myElements.Include(new cFixLenElement("0902-07", "FK11004", 7, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 324, 15));
            myElements.Include(new cFixLenElement("0903-07", "FK11005", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 339, 5));
            // Occurrence 8, the last of this group, starts at 197 + 21 × 7 = 344. Its 5-long field
            // at 360 ends at 364, so the next group begins at 365. Adding a ninth occurrence would
            // need 21 more characters taken from somewhere else in the 2800.
            myElements.Include(new cFixLenElement("0901-08", "FK11003", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 344, 1));
            myElements.Include(new cFixLenElement("0902-08", "FK11004", 8, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 345, 15));
            myElements.Include(new cFixLenElement("0903-08", "FK11005", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 360, 5));
            // Starts a group of 25 occurrences, each 10 characters: 1001 (1), 1002 (7, Left), 1004
            // (1) and 1003 (1). Within each occurrence 1004 is placed before 1003, so label order
            // and position order differ. Occurrence k starts at 365 + 10 × (k − 1), which gives
            // 365 for k = 1 and 605 for k = 25.
            myElements.Include(new cFixLenElement("1001-01", "FK11103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 365, 1));
            // The only multi-character field in the group, 7 long and Left-justified at 366 to
            // 372. Every occurrence repeats it at offset 1 from the occurrence start.
            myElements.Include(new cFixLenElement("1002-01", "FK11104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 366, 7));
            // 1004 sits at offset 8 of each occurrence and 1003 at offset 9. Any code that reads
            // these by position must follow this placement, not the label numbers.
            myElements.Include(new cFixLenElement("1004-01", "FK11105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 373, 1));
            myElements.Include(new cFixLenElement("1003-01", "FK11106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 374, 1));
            // Occurrence 2 starts at 365 + 10 = 375, with its 7-long field at 376 to 382 and
            // single positions at 383 and 384.
            myElements.Include(new cFixLenElement("1001-02", "FK11103", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 375, 1));
            myElements.Include(new cFixLenElement("1002-02", "FK11104", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 7));
            myElements.Include(new cFixLenElement("1004-02", "FK11105", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 383, 1));
            myElements.Include(new cFixLenElement("1003-02", "FK11106", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 384, 1));
            myElements.Include(new cFixLenElement("1001-03", "FK11103", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 385, 1));
            myElements.Include(new cFixLenElement("1002-03", "FK11104", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 386, 7));
            myElements.Include(new cFixLenElement("1004-03", "FK11105", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 393, 1));
            myElements.Include(new cFixLenElement("1003-03", "FK11106", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 394, 1));
            myElements.Include(new cFixLenElement("1001-04", "FK11103", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 395, 1));
            myElements.Include(new cFixLenElement("1002-04", "FK11104", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 396, 7));
            myElements.Include(new cFixLenElement("1004-04", "FK11105", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 403, 1));
            myElements.Include(new cFixLenElement("1003-04", "FK11106", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 404, 1));
            myElements.Include(new cFixLenElement("1001-05", "FK11103", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 405, 1));
            myElements.Include(new cFixLenElement("1002-05", "FK11104", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 406, 7));
            myElements.Include(new cFixLenElement("1004-05", "FK11105", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 413, 1));
            myElements.Include(new cFixLenElement("1003-05", "FK11106", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 414, 1));
            // Occurrence 6 starts at 365 + 10 × 5 = 415. The third argument, 6, matches the -06
            // suffix, unlike the 0801 series where they differ by one.
            myElements.Include(new cFixLenElement("1001-06", "FK11103", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 415, 1));
            myElements.Include(new cFixLenElement("1002-06", "FK11104", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 416, 7));
            myElements.Include(new cFixLenElement("1004-06", "FK11105", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
            myElements.Include(new cFixLenElement("1003-06", "FK11106", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
            myElements.Include(new cFixLenElement("1001-07", "FK11103", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
            myElements.Include(new cFixLenElement("1002-07", "FK11104", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 426, 7));
            myElements.Include(new cFixLenElement("1004-07", "FK11105", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 1));
            myElements.Include(new cFixLenElement("1003-07", "FK11106", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 434, 1));
            myElements.Include(new cFixLenElement("1001-08", "FK11103", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 435, 1));
            myElements.Include(new cFixLenElement("1002-08", "FK11104", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 436, 7));
            myElements.Include(new cFixLenElement("1004-08", "FK11105", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 443, 1));
            myElements.Include(new cFixLenElement("1003-08", "FK11106", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 444, 1));
            myElements.Include(new cFixLenElement("1001-09", "FK11103", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 445, 1));
            myElements.Include(new cFixLenElement("1002-09", "FK11104", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 446, 7));
            myElements.Include(new cFixLenElement("1004-09", "FK11105", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 453, 1));
            myElements.Include(new cFixLenElement("1003-09", "FK11106", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 454, 1));
            myElements.Include(new cFixLenElement("1001-10", "FK11103", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 455, 1));
            myElements.Include(new cFixLenElement("1002-10", "FK11104", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 456, 7));
            myElements.Include(new cFixLenElement("1004-10", "FK11105", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 463, 1));
            myElements.Include(new cFixLenElement("1003-10", "FK11106", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 464, 1));
            // Occurrence 11 starts at 365 + 10 × 10 = 465, its 7-long field at 466 to 472.
            myElements.Include(new cFixLenElement("1001-11", "FK11103", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 465, 1));
            myElements.Include(new cFixLenElement("1002-11", "FK11104", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 466, 7));
            myElements.Include(new cFixLenElement("1004-11", "FK11105", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 473, 1));
            myElements.Include(new cFixLenElement("1003-11", "FK11106", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 474, 1));
            myElements.Include(new cFixLenElement("1001-12", "FK11103", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 475, 1));
            myElements.Include(new cFixLenElement("1002-12", "FK11104", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 476, 7));
            myElements.Include(new cFixLenElement("1004-12", "FK11105", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 483, 1));
            myElements.Include(new cFixLenElement("1003-12", "FK11106", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 484, 1));
            myElements.Include(new cFixLenElement("1001-13", "FK11103", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 485, 1));
            myElements.Include(new cFixLenElement("1002-13", "FK11104", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 486, 7));
            myElements.Include(new cFixLenElement("1004-13", "FK11105", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 493, 1));
            myElements.Include(new cFixLenElement("1003-13", "FK11106", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 494, 1));
            myElements.Include(new cFixLenElement("1001-14", "FK11103", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 495, 1));
            myElements.Include(new cFixLenElement("1002-14", "FK11104", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 496, 7));
            myElements.Include(new cFixLenElement("1004-14", "FK11105", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 503, 1));
            myElements.Include(new cFixLenElement("1003-14", "FK11106", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 504, 1));
            myElements.Include(new cFixLenElement("1001-15", "FK11103", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 505, 1));
            myElements.Include(new cFixLenElement("1002-15", "FK11104", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 506, 7));
            myElements.Include(new cFixLenElement("1004-15", "FK11105", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 513, 1));
            myElements.Include(new cFixLenElement("1003-15", "FK11106", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 514, 1));
            // Occurrence 16 starts at 365 + 10 × 15 = 515. From here to occurrence 25 the pattern
            // is unchanged.
            myElements.Include(new cFixLenElement("1001-16", "FK11103", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 515, 1));
            myElements.Include(new cFixLenElement("1002-16", "FK11104", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 516, 7));
            myElements.Include(new cFixLenElement("1004-16", "FK11105", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 523, 1));
            myElements.Include(new cFixLenElement("1003-16", "FK11106", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 524, 1));
            myElements.Include(new cFixLenElement("1001-17", "FK11103", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 525, 1));
            myElements.Include(new cFixLenElement("1002-17", "FK11104", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 526, 7));
            myElements.Include(new cFixLenElement("1004-17", "FK11105", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 533, 1));
            myElements.Include(new cFixLenElement("1003-17", "FK11106", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 1));
            myElements.Include(new cFixLenElement("1001-18", "FK11103", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 535, 1));
            myElements.Include(new cFixLenElement("1002-18", "FK11104", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 536, 7));
            myElements.Include(new cFixLenElement("1004-18", "FK11105", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 543, 1));
            myElements.Include(new cFixLenElement("1003-18", "FK11106", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 544, 1));
            myElements.Include(new cFixLenElement("1001-19", "FK11103", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 1));
            myElements.Include(new cFixLenElement("1002-19", "FK11104", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 546, 7));
            myElements.Include(new cFixLenElement("1004-19", "FK11105", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 553, 1));
            myElements.Include(new cFixLenElement("1003-19", "FK11106", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 554, 1));
            myElements.Include(new cFixLenElement("1001-20", "FK11103", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 555, 1));
            myElements.Include(new cFixLenElement("1002-20", "FK11104", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 556, 7));
            myElements.Include(new cFixLenElement("1004-20", "FK11105", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 1));
            myElements.Include(new cFixLenElement("1003-20", "FK11106", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 564, 1));
            // Occurrence 21 starts at 365 + 10 × 20 = 565.
            myElements.Include(new cFixLenElement("1001-21", "FK11103", 21, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 1));
            myElements.Include(new cFixLenElement("1002-21", "FK11104", 21, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 566, 7));
            myElements.Include(new cFixLenElement("1004-21", "FK11105", 21, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 573, 1));
            myElements.Include(new cFixLenElement("1003-21", "FK11106", 21, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 574, 1));
            myElements.Include(new cFixLenElement("1001-22", "FK11103", 22, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 575, 1));
            myElements.Include(new cFixLenElement("1002-22", "FK11104", 22, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 576, 7));
            myElements.Include(new cFixLenElement("1004-22", "FK11105", 22, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 583, 1));
            myElements.Include(new cFixLenElement("1003-22", "FK11106", 22, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 584, 1));
            myElements.Include(new cFixLenElement("1001-23", "FK11103", 23, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 585, 1));
            myElements.Include(new cFixLenElement("1002-23", "FK11104", 23, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 586, 7));
            myElements.Include(new cFixLenElement("1004-23", "FK11105", 23, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 593, 1));
            myElements.Include(new cFixLenElement("1003-23", "FK11106", 23, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 594, 1));
            myElements.Include(new cFixLenElement("1001-24", "FK11103", 24, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 595, 1));
            myElements.Include(new cFixLenElement("1002-24", "FK11104", 24, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 596, 7));
            myElements.Include(new cFixLenElement("1004-24", "FK11105", 24, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 603, 1));
            myElements.Include(new cFixLenElement("1003-24", "FK11106", 24, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 604, 1));
            // Occurrence 25, the last of the group, starts at 605. Its final field, 1003-25, sits
            // at 614, so 25 occurrences of 10 characters fill 365 to 614 exactly (365 + 250 − 1 =
            // 614).
            myElements.Include(new cFixLenElement("1001-25", "FK11103", 25, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 605, 1));
            myElements.Include(new cFixLenElement("1002-25", "FK11104", 25, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 606, 7));
            myElements.Include(new cFixLenElement("1004-25", "FK11105", 25, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 613, 1));
            myElements.Include(new cFixLenElement("1003-25", "FK11106", 25, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 614, 1));
            // Seven single fields follow the 25-occurrence group, from 615 to 628. The 2-long and
            // 4-long ones are Left-justified and the 1-long ones use None, so 2 + 2 + 1 + 2 + 2 +
            // 1 + 4 = 14 characters.
            myElements.Include(new cFixLenElement("1005", "FK11202", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 615, 2));
            myElements.Include(new cFixLenElement("1006", "FK11203", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 617, 2));
            // A single position at 619, between two pairs of 2-long Left-justified fields.
            myElements.Include(new cFixLenElement("1007", "FK11204", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 619, 1));
            myElements.Include(new cFixLenElement("1008", "FK11205", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 620, 2));
            myElements.Include(new cFixLenElement("1009", "FK11206", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 622, 2));
            myElements.Include(new cFixLenElement("1010", "FK11207", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 624, 1));
            // 4 long and Left-justified at 625 to 628. It closes the single fields, so the large
            // repeating group starts at 629.
            myElements.Include(new cFixLenElement("1011", "FK11208", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 625, 4));
            // Starts the largest group: 20 occurrences of 18 fields each, 87 characters per
            // occurrence (8+4+8+4+1+10+2+2+2+15+5+1+2+15+1+1+5+1 = 87). Occurrence k starts at 629
            // + 87 × (k − 1), so occurrence 10 begins at 629 + 783 = 1412. The group covers 629 to
            // 2368, 1740 characters in all.
            myElements.Include(new cFixLenElement("1101-01", "FK11304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 629, 8));
            // Within each occurrence the first four fields are two date and time pairs: Date at
            // offset 0, Time at 8, Date at 12 and Time at 20. For occurrence 1 that gives 629,
            // 637, 641 and 649.
            myElements.Include(new cFixLenElement("1117-01", "FK11305", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 637, 4));
            myElements.Include(new cFixLenElement("1118-01", "FK11306", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 641, 8));
            myElements.Include(new cFixLenElement("1119-01", "FK11307", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 649, 4));
            // 1120 is placed at offset 24 of each occurrence, ahead of 1102, even though its label
            // number is higher. The Include calls follow position, not label order.
            myElements.Include(new cFixLenElement("1120-01", "FK11323", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 653, 1));
            // 10 long and Left-justified at offset 25 (654 to 663 here). It is followed by three
            // 2-long Left-justified fields at 664, 666 and 668.
            myElements.Include(new cFixLenElement("1102-01", "FK11309", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 654, 10));
            myElements.Include(new cFixLenElement("1103-01", "FK11311", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 664, 2));
            myElements.Include(new cFixLenElement("1104-01", "FK11312", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 666, 2));
            myElements.Include(new cFixLenElement("1105-01", "FK11313", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 668, 2));
            // The first of two 15-long Zero/Right fields in each occurrence, at offset 41 (670 to
            // 684). The other is 1111 at offset 64 (693 to 707).
            myElements.Include(new cFixLenElement("1106-01", "FK11316", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 670, 15));
            // 5 long with Zero format and no justification, at 685 to 689. This combination occurs
            // only on the 1107 entries in this layout.
            myElements.Include(new cFixLenElement("1107-01", "FK11317", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 685, 5));
            myElements.Include(new cFixLenElement("1108-01", "FK11315", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 690, 1));
            // 1110 follows 1108 at offset 62, and 1109 has no entry. The positions still chain:
            // 690 + 1 = 691, and 691 + 2 = 693 for 1111.
            myElements.Include(new cFixLenElement("1110-01", "FK11314", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 691, 2));
            myElements.Include(new cFixLenElement("1111-01", "FK11318", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 693, 15));
            myElements.Include(new cFixLenElement("1112-01", "FK11319", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 708, 1));
            myElements.Include(new cFixLenElement("1113-01", "FK11320", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 709, 1));
            // A 5-long field at offset 81 (710 to 714). The single 1115 field at 715 ends the
            // occurrence: 629 + 87 − 1 = 715.
            myElements.Include(new cFixLenElement("1114-01", "FK11321", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 710, 5));
            myElements.Include(new cFixLenElement("1115-01", "FK11322", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 715, 1));
            // Occurrence 2 starts at 629 + 87 = 716. Each later occurrence repeats the same 18
            // calls with the occurrence argument and label suffix raised by one and every start
            // raised by 87.
            myElements.Include(new cFixLenElement("1101-02", "FK11304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 716, 8));
            myElements.Include(new cFixLenElement("1117-02", "FK11305", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 724, 4));
            myElements.Include(new cFixLenElement("1118-02", "FK11306", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 728, 8));
            myElements.Include(new cFixLenElement("1119-02", "FK11307", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 736, 4));
            myElements.Include(new cFixLenElement("1120-02", "FK11323", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 740, 1));
            myElements.Include(new cFixLenElement("1102-02", "FK11309", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 741, 10));
            myElements.Include(new cFixLenElement("1103-02", "FK11311", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 751, 2));
            myElements.Include(new cFixLenElement("1104-02", "FK11312", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 753, 2));
            myElements.Include(new cFixLenElement("1105-02", "FK11313", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 755, 2));
            myElements.Include(new cFixLenElement("1106-02", "FK11316", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 757, 15));
            myElements.Include(new cFixLenElement("1107-02", "FK11317", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 772, 5));
            myElements.Include(new cFixLenElement("1108-02", "FK11315", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 777, 1));
            myElements.Include(new cFixLenElement("1110-02", "FK11314", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 778, 2));
            myElements.Include(new cFixLenElement("1111-02", "FK11318", 2, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 780, 15));
            myElements.Include(new cFixLenElement("1112-02", "FK11319", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 795, 1));
            myElements.Include(new cFixLenElement("1113-02", "FK11320", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 796, 1));
            myElements.Include(new cFixLenElement("1114-02", "FK11321", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 797, 5));
            myElements.Include(new cFixLenElement("1115-02", "FK11322", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 802, 1));
            // Occurrence 3 starts at 629 + 87 × 2 = 803, its Date fields at 803 and 815.
            myElements.Include(new cFixLenElement("1101-03", "FK11304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 803, 8));
            myElements.Include(new cFixLenElement("1117-03", "FK11305", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 811, 4));
            myElements.Include(new cFixLenElement("1118-03", "FK11306", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 815, 8));
            myElements.Include(new cFixLenElement("1119-03", "FK11307", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 823, 4));
            myElements.Include(new cFixLenElement("1120-03", "FK11323", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 827, 1));
            myElements.Include(new cFixLenElement("1102-03", "FK11309", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 828, 10));
            myElements.Include(new cFixLenElement("1103-03", "FK11311", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 838, 2));
            myElements.Include(new cFixLenElement("1104-03", "FK11312", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 840, 2));
            myElements.Include(new cFixLenElement("1105-03", "FK11313", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 842, 2));
            myElements.Include(new cFixLenElement("1106-03", "FK11316", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 844, 15));
            myElements.Include(new cFixLenElement("1107-03", "FK11317", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 859, 5));
            myElements.Include(new cFixLenElement("1108-03", "FK11315", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 864, 1));
            myElements.Include(new cFixLenElement("1110-03", "FK11314", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 865, 2));
            myElements.Include(new cFixLenElement("1111-03", "FK11318", 3, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 867, 15));
            myElements.Include(new cFixLenElement("1112-03", "FK11319", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 882, 1));
            myElements.Include(new cFixLenElement("1113-03", "FK11320", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 883, 1));
            myElements.Include(new cFixLenElement("1114-03", "FK11321", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 884, 5));
            myElements.Include(new cFixLenElement("1115-03", "FK11322", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 889, 1));
            // Occurrence 4 starts at 629 + 87 × 3 = 890. Its 15-long fields sit at 931 and 954,
            // the occurrence-1 positions 670 and 693 plus 261.
            myElements.Include(new cFixLenElement("1101-04", "FK11304", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 890, 8));
            myElements.Include(new cFixLenElement("1117-04", "FK11305", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 898, 4));
            myElements.Include(new cFixLenElement("1118-04", "FK11306", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 902, 8));
            myElements.Include(new cFixLenElement("1119-04", "FK11307", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 910, 4));
            myElements.Include(new cFixLenElement("1120-04", "FK11323", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 914, 1));
            myElements.Include(new cFixLenElement("1102-04", "FK11309", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 915, 10));
            myElements.Include(new cFixLenElement("1103-04", "FK11311", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 925, 2));
            myElements.Include(new cFixLenElement("1104-04", "FK11312", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 927, 2));
            myElements.Include(new cFixLenElement("1105-04", "FK11313", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 929, 2));
            myElements.Include(new cFixLenElement("1106-04", "FK11316", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 931, 15));
            myElements.Include(new cFixLenElement("1107-04", "FK11317", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 946, 5));
            myElements.Include(new cFixLenElement("1108-04", "FK11315", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 951, 1));
            myElements.Include(new cFixLenElement("1110-04", "FK11314", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 952, 2));
            myElements.Include(new cFixLenElement("1111-04", "FK11318", 4, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 954, 15));
            myElements.Include(new cFixLenElement("1112-04", "FK11319", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 969, 1));
            myElements.Include(new cFixLenElement("1113-04", "FK11320", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 970, 1));
            myElements.Include(new cFixLenElement("1114-04", "FK11321", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 971, 5));
            myElements.Include(new cFixLenElement("1115-04", "FK11322", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 976, 1));
            // Occurrence 5 starts at 629 + 87 × 4 = 977. From here on, start positions exceed
            // 1000, and the offsets within the occurrence stay fixed.
            myElements.Include(new cFixLenElement("1101-05", "FK11304", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 977, 8));
            myElements.Include(new cFixLenElement("1117-05", "FK11305", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 985, 4));
            myElements.Include(new cFixLenElement("1118-05", "FK11306", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 989, 8));
            myElements.Include(new cFixLenElement("1119-05", "FK11307", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 997, 4));
            myElements.Include(new cFixLenElement("1120-05", "FK11323", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1001, 1));
            myElements.Include(new cFixLenElement("1102-05", "FK11309", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1002, 10));
            myElements.Include(new cFixLenElement("1103-05", "FK11311", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1012, 2));
            myElements.Include(new cFixLenElement("1104-05", "FK11312", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1014, 2));
            myElements.Include(new cFixLenElement("1105-05", "FK11313", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1016, 2));
            myElements.Include(new cFixLenElement("1106-05", "FK11316", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1018, 15));
            myElements.Include(new cFixLenElement("1107-05", "FK11317", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1033, 5));
            myElements.Include(new cFixLenElement("1108-05", "FK11315", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1038, 1));
            myElements.Include(new cFixLenElement("1110-05", "FK11314", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1039, 2));
            myElements.Include(new cFixLenElement("1111-05", "FK11318", 5, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1041, 15));
            myElements.Include(new cFixLenElement("1112-05", "FK11319", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1056, 1));
            myElements.Include(new cFixLenElement("1113-05", "FK11320", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1057, 1));
            myElements.Include(new cFixLenElement("1114-05", "FK11321", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1058, 5));
            myElements.Include(new cFixLenElement("1115-05", "FK11322", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1063, 1));
            // Occurrence 6 starts at 629 + 87 × 5 = 1064.
            myElements.Include(new cFixLenElement("1101-06", "FK11304", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1064, 8));
            myElements.Include(new cFixLenElement("1117-06", "FK11305", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1072, 4));
            myElements.Include(new cFixLenElement("1118-06", "FK11306", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1076, 8));
            myElements.Include(new cFixLenElement("1119-06", "FK11307", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1084, 4));
            myElements.Include(new cFixLenElement("1120-06", "FK11323", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1088, 1));
            myElements.Include(new cFixLenElement("1102-06", "FK11309", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1089, 10));
            myElements.Include(new cFixLenElement("1103-06", "FK11311", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1099, 2));
            myElements.Include(new cFixLenElement("1104-06", "FK11312", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1101, 2));
            myElements.Include(new cFixLenElement("1105-06", "FK11313", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1103, 2));
            myElements.Include(new cFixLenElement("1106-06", "FK11316", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1105, 15));
            myElements.Include(new cFixLenElement("1107-06", "FK11317", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1120, 5));
            myElements.Include(new cFixLenElement("1108-06", "FK11315", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1125, 1));
            myElements.Include(new cFixLenElement("1110-06", "FK11314", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1126, 2));
            myElements.Include(new cFixLenElement("1111-06", "FK11318", 6, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1128, 15));
            myElements.Include(new cFixLenElement("1112-06", "FK11319", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1143, 1));
            myElements.Include(new cFixLenElement("1113-06", "FK11320", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1144, 1));
            myElements.Include(new cFixLenElement("1114-06", "FK11321", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1145, 5));
            myElements.Include(new cFixLenElement("1115-06", "FK11322", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1150, 1));
            // Occurrence 7 starts at 629 + 87 × 6 = 1151, its Left-justified 10-long field at 1176
            // (1151 + 25).
            myElements.Include(new cFixLenElement("1101-07", "FK11304", 7, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1151, 8));
            myElements.Include(new cFixLenElement("1117-07", "FK11305", 7, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1159, 4));
            myElements.Include(new cFixLenElement("1118-07", "FK11306", 7, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1163, 8));
            myElements.Include(new cFixLenElement("1119-07", "FK11307", 7, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1171, 4));
            myElements.Include(new cFixLenElement("1120-07", "FK11323", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1175, 1));
            myElements.Include(new cFixLenElement("1102-07", "FK11309", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1176, 10));
            myElements.Include(new cFixLenElement("1103-07", "FK11311", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1186, 2));
            myElements.Include(new cFixLenElement("1104-07", "FK11312", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1188, 2));
            myElements.Include(new cFixLenElement("1105-07", "FK11313", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1190, 2));
            myElements.Include(new cFixLenElement("1106-07", "FK11316", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1192, 15));
            myElements.Include(new cFixLenElement("1107-07", "FK11317", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1207, 5));
            myElements.Include(new cFixLenElement("1108-07", "FK11315", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1212, 1));
            myElements.Include(new cFixLenElement("1110-07", "FK11314", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1213, 2));
            myElements.Include(new cFixLenElement("1111-07", "FK11318", 7, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1215, 15));
            myElements.Include(new cFixLenElement("1112-07", "FK11319", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1230, 1));
            myElements.Include(new cFixLenElement("1113-07", "FK11320", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1231, 1));
            myElements.Include(new cFixLenElement("1114-07", "FK11321", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1232, 5));
            myElements.Include(new cFixLenElement("1115-07", "FK11322", 7, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1237, 1));
            // Occurrence 8 starts at 629 + 87 × 7 = 1238.
            myElements.Include(new cFixLenElement("1101-08", "FK11304", 8, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1238, 8));
            myElements.Include(new cFixLenElement("1117-08", "FK11305", 8, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1246, 4));
            myElements.Include(new cFixLenElement("1118-08", "FK11306", 8, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1250, 8));
            myElements.Include(new cFixLenElement("1119-08", "FK11307", 8, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1258, 4));
            myElements.Include(new cFixLenElement("1120-08", "FK11323", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1262, 1));
            myElements.Include(new cFixLenElement("1102-08", "FK11309", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1263, 10));
            myElements.Include(new cFixLenElement("1103-08", "FK11311", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1273, 2));
            myElements.Include(new cFixLenElement("1104-08", "FK11312", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1275, 2));
            myElements.Include(new cFixLenElement("1105-08", "FK11313", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1277, 2));
            myElements.Include(new cFixLenElement("1106-08", "FK11316", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1279, 15));
            myElements.Include(new cFixLenElement("1107-08", "FK11317", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1294, 5));
            myElements.Include(new cFixLenElement("1108-08", "FK11315", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1299, 1));
            myElements.Include(new cFixLenElement("1110-08", "FK11314", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1300, 2));
            myElements.Include(new cFixLenElement("1111-08", "FK11318", 8, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1302, 15));
            myElements.Include(new cFixLenElement("1112-08", "FK11319", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1317, 1));
            myElements.Include(new cFixLenElement("1113-08", "FK11320", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1318, 1));
            myElements.Include(new cFixLenElement("1114-08", "FK11321", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1319, 5));
            myElements.Include(new cFixLenElement("1115-08", "FK11322", 8, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1324, 1));
            // Occurrence 9 starts at 629 + 87 × 8 = 1325.
            myElements.Include(new cFixLenElement("1101-09", "FK11304", 9, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1325, 8));
            myElements.Include(new cFixLenElement("1117-09", "FK11305", 9, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1333, 4));
            myElements.Include(new cFixLenElement("1118-09", "FK11306", 9, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1337, 8));
            myElements.Include(new cFixLenElement("1119-09", "FK11307", 9, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1345, 4));
            myElements.Include(new cFixLenElement("1120-09", "FK11323", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1349, 1));
            myElements.Include(new cFixLenElement("1102-09", "FK11309", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1350, 10));
            myElements.Include(new cFixLenElement("1103-09", "FK11311", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1360, 2));
            myElements.Include(new cFixLenElement("1104-09", "FK11312", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1362, 2));
            myElements.Include(new cFixLenElement("1105-09", "FK11313", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1364, 2));
            myElements.Include(new cFixLenElement("1106-09", "FK11316", 9, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1366, 15));
            myElements.Include(new cFixLenElement("1107-09", "FK11317", 9, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1381, 5));
            myElements.Include(new cFixLenElement("1108-09", "FK11315", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1386, 1));
            myElements.Include(new cFixLenElement("1110-09", "FK11314", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1387, 2));
            myElements.Include(new cFixLenElement("1111-09", "FK11318", 9, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1389, 15));
            myElements.Include(new cFixLenElement("1112-09", "FK11319", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1404, 1));
            myElements.Include(new cFixLenElement("1113-09", "FK11320", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1405, 1));
            myElements.Include(new cFixLenElement("1114-09", "FK11321", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1406, 5));
            myElements.Include(new cFixLenElement("1115-09", "FK11322", 9, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1411, 1));
            // Occurrence 10 starts at 629 + 87 × 9 = 1412. Its last field, 1115-10, sits at 1498
            // (1412 + 86).
            myElements.Include(new cFixLenElement("1101-10", "FK11304", 10, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1412, 8));
            myElements.Include(new cFixLenElement("1117-10", "FK11305", 10, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1420, 4));
            myElements.Include(new cFixLenElement("1118-10", "FK11306", 10, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1424, 8));
            myElements.Include(new cFixLenElement("1119-10", "FK11307", 10, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1432, 4));
            myElements.Include(new cFixLenElement("1120-10", "FK11323", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1436, 1));
            myElements.Include(new cFixLenElement("1102-10", "FK11309", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1437, 10));
            myElements.Include(new cFixLenElement("1103-10", "FK11311", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1447, 2));
            myElements.Include(new cFixLenElement("1104-10", "FK11312", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1449, 2));
            myElements.Include(new cFixLenElement("1105-10", "FK11313", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1451, 2));
            myElements.Include(new cFixLenElement("1106-10", "FK11316", 10, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1453, 15));
            myElements.Include(new cFixLenElement("1107-10", "FK11317", 10, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1468, 5));
            myElements.Include(new cFixLenElement("1108-10", "FK11315", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1473, 1));
            myElements.Include(new cFixLenElement("1110-10", "FK11314", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1474, 2));
            myElements.Include(new cFixLenElement("1111-10", "FK11318", 10, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1476, 15));
            myElements.Include(new cFixLenElement("1112-10", "FK11319", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1491, 1));
            myElements.Include(new cFixLenElement("1113-10", "FK11320", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1492, 1));
            myElements.Include(new cFixLenElement("1114-10", "FK11321", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1493, 5));
            myElements.Include(new cFixLenElement("1115-10", "FK11322", 10, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1498, 1));
            // Occurrence 11 starts at 629 + 87 × 10 = 1499.
            myElements.Include(new cFixLenElement("1101-11", "FK11304", 11, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1499, 8));
            myElements.Include(new cFixLenElement("1117-11", "FK11305", 11, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1507, 4));
            myElements.Include(new cFixLenElement("1118-11", "FK11306", 11, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1511, 8));
            myElements.Include(new cFixLenElement("1119-11", "FK11307", 11, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1519, 4));
            myElements.Include(new cFixLenElement("1120-11", "FK11323", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1523, 1));
            myElements.Include(new cFixLenElement("1102-11", "FK11309", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1524, 10));
            myElements.Include(new cFixLenElement("1103-11", "FK11311", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1534, 2));
            myElements.Include(new cFixLenElement("1104-11", "FK11312", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1536, 2));
            myElements.Include(new cFixLenElement("1105-11", "FK11313", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1538, 2));
            myElements.Include(new cFixLenElement("1106-11", "FK11316", 11, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1540, 15));
            myElements.Include(new cFixLenElement("1107-11", "FK11317", 11, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1555, 5));
            myElements.Include(new cFixLenElement("1108-11", "FK11315", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1560, 1));
            myElements.Include(new cFixLenElement("1110-11", "FK11314", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1561, 2));
            myElements.Include(new cFixLenElement("1111-11", "FK11318", 11, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1563, 15));
            myElements.Include(new cFixLenElement("1112-11", "FK11319", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1578, 1));
            myElements.Include(new cFixLenElement("1113-11", "FK11320", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1579, 1));
            myElements.Include(new cFixLenElement("1114-11", "FK11321", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1580, 5));
            myElements.Include(new cFixLenElement("1115-11", "FK11322", 11, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1585, 1));
            // Occurrence 12 starts at 629 + 87 × 11 = 1586.
            myElements.Include(new cFixLenElement("1101-12", "FK11304", 12, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1586, 8));
            myElements.Include(new cFixLenElement("1117-12", "FK11305", 12, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1594, 4));
            myElements.Include(new cFixLenElement("1118-12", "FK11306", 12, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1598, 8));
            myElements.Include(new cFixLenElement("1119-12", "FK11307", 12, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1606, 4));
            myElements.Include(new cFixLenElement("1120-12", "FK11323", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1610, 1));
            myElements.Include(new cFixLenElement("1102-12", "FK11309", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1611, 10));
            myElements.Include(new cFixLenElement("1103-12", "FK11311", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1621, 2));
            myElements.Include(new cFixLenElement("1104-12", "FK11312", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1623, 2));
            myElements.Include(new cFixLenElement("1105-12", "FK11313", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1625, 2));
            myElements.Include(new cFixLenElement("1106-12", "FK11316", 12, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1627, 15));
            myElements.Include(new cFixLenElement("1107-12", "FK11317", 12, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1642, 5));
            myElements.Include(new cFixLenElement("1108-12", "FK11315", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1647, 1));
            myElements.Include(new cFixLenElement("1110-12", "FK11314", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1648, 2));
            myElements.Include(new cFixLenElement("1111-12", "FK11318", 12, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1650, 15));
            myElements.Include(new cFixLenElement("1112-12", "FK11319", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1665, 1));
            myElements.Include(new cFixLenElement("1113-12", "FK11320", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1666, 1));
            myElements.Include(new cFixLenElement("1114-12", "FK11321", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1667, 5));
            myElements.Include(new cFixLenElement("1115-12", "FK11322", 12, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1672, 1));
            // Occurrence 13 starts at 629 + 87 × 12 = 1673.
            myElements.Include(new cFixLenElement("1101-13", "FK11304", 13, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1673, 8));
            myElements.Include(new cFixLenElement("1117-13", "FK11305", 13, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1681, 4));
            myElements.Include(new cFixLenElement("1118-13", "FK11306", 13, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1685, 8));
            myElements.Include(new cFixLenElement("1119-13", "FK11307", 13, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1693, 4));
            myElements.Include(new cFixLenElement("1120-13", "FK11323", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1697, 1));
            myElements.Include(new cFixLenElement("1102-13", "FK11309", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1698, 10));
            myElements.Include(new cFixLenElement("1103-13", "FK11311", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1708, 2));
            myElements.Include(new cFixLenElement("1104-13", "FK11312", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1710, 2));
            myElements.Include(new cFixLenElement("1105-13", "FK11313", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1712, 2));
            myElements.Include(new cFixLenElement("1106-13", "FK11316", 13, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1714, 15));
            myElements.Include(new cFixLenElement("1107-13", "FK11317", 13, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1729, 5));
            myElements.Include(new cFixLenElement("1108-13", "FK11315", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1734, 1));
            myElements.Include(new cFixLenElement("1110-13", "FK11314", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1735, 2));
            myElements.Include(new cFixLenElement("1111-13", "FK11318", 13, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1737, 15));
            myElements.Include(new cFixLenElement("1112-13", "FK11319", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1752, 1));
            myElements.Include(new cFixLenElement("1113-13", "FK11320", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1753, 1));
            myElements.Include(new cFixLenElement("1114-13", "FK11321", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1754, 5));
            myElements.Include(new cFixLenElement("1115-13", "FK11322", 13, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1759, 1));
            // Occurrence 14 starts at 629 + 87 × 13 = 1760.
            myElements.Include(new cFixLenElement("1101-14", "FK11304", 14, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1760, 8));
            myElements.Include(new cFixLenElement("1117-14", "FK11305", 14, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1768, 4));
            myElements.Include(new cFixLenElement("1118-14", "FK11306", 14, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1772, 8));
            myElements.Include(new cFixLenElement("1119-14", "FK11307", 14, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1780, 4));
            myElements.Include(new cFixLenElement("1120-14", "FK11323", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1784, 1));
            myElements.Include(new cFixLenElement("1102-14", "FK11309", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1785, 10));
            myElements.Include(new cFixLenElement("1103-14", "FK11311", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1795, 2));
            myElements.Include(new cFixLenElement("1104-14", "FK11312", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1797, 2));
            myElements.Include(new cFixLenElement("1105-14", "FK11313", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1799, 2));
            myElements.Include(new cFixLenElement("1106-14", "FK11316", 14, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1801, 15));
            myElements.Include(new cFixLenElement("1107-14", "FK11317", 14, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1816, 5));
            myElements.Include(new cFixLenElement("1108-14", "FK11315", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1821, 1));
            myElements.Include(new cFixLenElement("1110-14", "FK11314", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1822, 2));
            myElements.Include(new cFixLenElement("1111-14", "FK11318", 14, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1824, 15));
            myElements.Include(new cFixLenElement("1112-14", "FK11319", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1839, 1));
            myElements.Include(new cFixLenElement("1113-14", "FK11320", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1840, 1));
            myElements.Include(new cFixLenElement("1114-14", "FK11321", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1841, 5));
            myElements.Include(new cFixLenElement("1115-14", "FK11322", 14, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1846, 1));
            // Occurrence 15 starts at 629 + 87 × 14 = 1847, its 15-long Zero/Right fields at 1888
            // and 1911.
            myElements.Include(new cFixLenElement("1101-15", "FK11304", 15, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1847, 8));
            myElements.Include(new cFixLenElement("1117-15", "FK11305", 15, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1855, 4));
            myElements.Include(new cFixLenElement("1118-15", "FK11306", 15, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1859, 8));
            myElements.Include(new cFixLenElement("1119-15", "FK11307", 15, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1867, 4));
            myElements.Include(new cFixLenElement("1120-15", "FK11323", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1871, 1));
            myElements.Include(new cFixLenElement("1102-15", "FK11309", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1872, 10));
            myElements.Include(new cFixLenElement("1103-15", "FK11311", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1882, 2));
            myElements.Include(new cFixLenElement("1104-15", "FK11312", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1884, 2));
            myElements.Include(new cFixLenElement("1105-15", "FK11313", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1886, 2));
            myElements.Include(new cFixLenElement("1106-15", "FK11316", 15, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1888, 15));
            myElements.Include(new cFixLenElement("1107-15", "FK11317", 15, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1903, 5));
            myElements.Include(new cFixLenElement("1108-15", "FK11315", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1908, 1));
            myElements.Include(new cFixLenElement("1110-15", "FK11314", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1909, 2));
            myElements.Include(new cFixLenElement("1111-15", "FK11318", 15, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1911, 15));
            myElements.Include(new cFixLenElement("1112-15", "FK11319", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1926, 1));
            myElements.Include(new cFixLenElement("1113-15", "FK11320", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1927, 1));
            myElements.Include(new cFixLenElement("1114-15", "FK11321", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1928, 5));
            myElements.Include(new cFixLenElement("1115-15", "FK11322", 15, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1933, 1));
            // Occurrence 16 starts at 629 + 87 × 15 = 1934.
            myElements.Include(new cFixLenElement("1101-16", "FK11304", 16, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1934, 8));
            myElements.Include(new cFixLenElement("1117-16", "FK11305", 16, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1942, 4));
            myElements.Include(new cFixLenElement("1118-16", "FK11306", 16, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 1946, 8));
            myElements.Include(new cFixLenElement("1119-16", "FK11307", 16, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 1954, 4));
            myElements.Include(new cFixLenElement("1120-16", "FK11323", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1958, 1));
            myElements.Include(new cFixLenElement("1102-16", "FK11309", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1959, 10));
            myElements.Include(new cFixLenElement("1103-16", "FK11311", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1969, 2));
            myElements.Include(new cFixLenElement("1104-16", "FK11312", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1971, 2));
            myElements.Include(new cFixLenElement("1105-16", "FK11313", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 1973, 2));
            myElements.Include(new cFixLenElement("1106-16", "FK11316", 16, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1975, 15));
            myElements.Include(new cFixLenElement("1107-16", "FK11317", 16, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1990, 5));
            myElements.Include(new cFixLenElement("1108-16", "FK11315", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1995, 1));
            myElements.Include(new cFixLenElement("1110-16", "FK11314", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 1996, 2));
            myElements.Include(new cFixLenElement("1111-16", "FK11318", 16, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1998, 15));
            myElements.Include(new cFixLenElement("1112-16", "FK11319", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2013, 1));
            myElements.Include(new cFixLenElement("1113-16", "FK11320", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2014, 1));
            myElements.Include(new cFixLenElement("1114-16", "FK11321", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2015, 5));
            myElements.Include(new cFixLenElement("1115-16", "FK11322", 16, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2020, 1));
            // Occurrence 17 starts at 629 + 87 × 16 = 2021.
            myElements.Include(new cFixLenElement("1101-17", "FK11304", 17, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2021, 8));
            myElements.Include(new cFixLenElement("1117-17", "FK11305", 17, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2029, 4));
            myElements.Include(new cFixLenElement("1118-17", "FK11306", 17, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2033, 8));
            myElements.Include(new cFixLenElement("1119-17", "FK11307", 17, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2041, 4));
            myElements.Include(new cFixLenElement("1120-17", "FK11323", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2045, 1));
            myElements.Include(new cFixLenElement("1102-17", "FK11309", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2046, 10));
            myElements.Include(new cFixLenElement("1103-17", "FK11311", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2056, 2));
            myElements.Include(new cFixLenElement("1104-17", "FK11312", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2058, 2));
            myElements.Include(new cFixLenElement("1105-17", "FK11313", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2060, 2));
            myElements.Include(new cFixLenElement("1106-17", "FK11316", 17, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2062, 15));
            myElements.Include(new cFixLenElement("1107-17", "FK11317", 17, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2077, 5));
            myElements.Include(new cFixLenElement("1108-17", "FK11315", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2082, 1));
            myElements.Include(new cFixLenElement("1110-17", "FK11314", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2083, 2));
            myElements.Include(new cFixLenElement("1111-17", "FK11318", 17, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2085, 15));
            myElements.Include(new cFixLenElement("1112-17", "FK11319", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2100, 1));
            myElements.Include(new cFixLenElement("1113-17", "FK11320", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2101, 1));
            myElements.Include(new cFixLenElement("1114-17", "FK11321", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2102, 5));
            myElements.Include(new cFixLenElement("1115-17", "FK11322", 17, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2107, 1));
            // Occurrence 18 starts at 629 + 87 × 17 = 2108.
            myElements.Include(new cFixLenElement("1101-18", "FK11304", 18, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2108, 8));
            myElements.Include(new cFixLenElement("1117-18", "FK11305", 18, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2116, 4));
            myElements.Include(new cFixLenElement("1118-18", "FK11306", 18, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2120, 8));
            myElements.Include(new cFixLenElement("1119-18", "FK11307", 18, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2128, 4));
            myElements.Include(new cFixLenElement("1120-18", "FK11323", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2132, 1));
            myElements.Include(new cFixLenElement("1102-18", "FK11309", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2133, 10));
            myElements.Include(new cFixLenElement("1103-18", "FK11311", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2143, 2));
            myElements.Include(new cFixLenElement("1104-18", "FK11312", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2145, 2));
            myElements.Include(new cFixLenElement("1105-18", "FK11313", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2147, 2));
            myElements.Include(new cFixLenElement("1106-18", "FK11316", 18, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2149, 15));
            myElements.Include(new cFixLenElement("1107-18", "FK11317", 18, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2164, 5));
            myElements.Include(new cFixLenElement("1108-18", "FK11315", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2169, 1));
            myElements.Include(new cFixLenElement("1110-18", "FK11314", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2170, 2));
            myElements.Include(new cFixLenElement("1111-18", "FK11318", 18, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2172, 15));
            myElements.Include(new cFixLenElement("1112-18", "FK11319", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2187, 1));
            myElements.Include(new cFixLenElement("1113-18", "FK11320", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2188, 1));
            myElements.Include(new cFixLenElement("1114-18", "FK11321", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2189, 5));
            myElements.Include(new cFixLenElement("1115-18", "FK11322", 18, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2194, 1));
            // Occurrence 19 starts at 629 + 87 × 18 = 2195.
            myElements.Include(new cFixLenElement("1101-19", "FK11304", 19, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2195, 8));
            myElements.Include(new cFixLenElement("1117-19", "FK11305", 19, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2203, 4));
            myElements.Include(new cFixLenElement("1118-19", "FK11306", 19, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2207, 8));
            myElements.Include(new cFixLenElement("1119-19", "FK11307", 19, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2215, 4));
            myElements.Include(new cFixLenElement("1120-19", "FK11323", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2219, 1));
            myElements.Include(new cFixLenElement("1102-19", "FK11309", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2220, 10));
            myElements.Include(new cFixLenElement("1103-19", "FK11311", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2230, 2));
            myElements.Include(new cFixLenElement("1104-19", "FK11312", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2232, 2));
            myElements.Include(new cFixLenElement("1105-19", "FK11313", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2234, 2));
            myElements.Include(new cFixLenElement("1106-19", "FK11316", 19, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2236, 15));
            myElements.Include(new cFixLenElement("1107-19", "FK11317", 19, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2251, 5));
            myElements.Include(new cFixLenElement("1108-19", "FK11315", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2256, 1));
            myElements.Include(new cFixLenElement("1110-19", "FK11314", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2257, 2));
            myElements.Include(new cFixLenElement("1111-19", "FK11318", 19, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2259, 15));
            myElements.Include(new cFixLenElement("1112-19", "FK11319", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2274, 1));
            myElements.Include(new cFixLenElement("1113-19", "FK11320", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2275, 1));
            myElements.Include(new cFixLenElement("1114-19", "FK11321", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2276, 5));
            myElements.Include(new cFixLenElement("1115-19", "FK11322", 19, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2281, 1));
            // Occurrence 20, the last of the group, starts at 629 + 87 × 19 = 2282. Its closing
            // field, 1115-20, is at 2368, so the single fields that follow begin at 2369.
            myElements.Include(new cFixLenElement("1101-20", "FK11304", 20, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2282, 8));
            myElements.Include(new cFixLenElement("1117-20", "FK11305", 20, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2290, 4));
            myElements.Include(new cFixLenElement("1118-20", "FK11306", 20, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2294, 8));
            myElements.Include(new cFixLenElement("1119-20", "FK11307", 20, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2302, 4));
            myElements.Include(new cFixLenElement("1120-20", "FK11323", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2306, 1));
            myElements.Include(new cFixLenElement("1102-20", "FK11309", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2307, 10));
            myElements.Include(new cFixLenElement("1103-20", "FK11311", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2317, 2));
            myElements.Include(new cFixLenElement("1104-20", "FK11312", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2319, 2));
            myElements.Include(new cFixLenElement("1105-20", "FK11313", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 2321, 2));
            myElements.Include(new cFixLenElement("1106-20", "FK11316", 20, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2323, 15));
            myElements.Include(new cFixLenElement("1107-20", "FK11317", 20, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2338, 5));
            myElements.Include(new cFixLenElement("1108-20", "FK11315", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2343, 1));
            myElements.Include(new cFixLenElement("1110-20", "FK11314", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2344, 2));
            myElements.Include(new cFixLenElement("1111-20", "FK11318", 20, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2346, 15));
            myElements.Include(new cFixLenElement("1112-20", "FK11319", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2361, 1));
            myElements.Include(new cFixLenElement("1113-20", "FK11320", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2362, 1));
            myElements.Include(new cFixLenElement("1114-20", "FK11321", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2363, 5));
            myElements.Include(new cFixLenElement("1115-20", "FK11322", 20, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2368, 1));
            // Two single positions, 2369 and 2370, sit between the large group and the next
            // repeating group. Their keys, FK12202 and FK12203, come from a different key series
            // than their neighbours.
            myElements.Include(new cFixLenElement("1116", "FK12202", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2369, 1));
            myElements.Include(new cFixLenElement("1301", "FK12203", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2370, 1));
            // Starts a group of 6 occurrences, each 26 characters: a 2-long code followed by two
            // date and time pairs (2 + 8 + 4 + 8 + 4 = 26). Occurrence k starts at 2371 + 26 × (k
            // − 1). The group covers 2371 to 2526.
            myElements.Include(new cFixLenElement("1302-01", "FK11403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2371, 2));
            myElements.Include(new cFixLenElement("1303-01", "FK11404", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2373, 8));
            myElements.Include(new cFixLenElement("1304-01", "FK11405", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2381, 4));
            myElements.Include(new cFixLenElement("1305-01", "FK11406", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2385, 8));
            myElements.Include(new cFixLenElement("1306-01", "FK11407", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2393, 4));
            // Occurrence 2 starts at 2371 + 26 = 2397, with its dates at 2399 and 2411 and its
            // times at 2407 and 2419.
            myElements.Include(new cFixLenElement("1302-02", "FK11403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2397, 2));
            myElements.Include(new cFixLenElement("1303-02", "FK11404", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2399, 8));
            myElements.Include(new cFixLenElement("1304-02", "FK11405", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2407, 4));
            myElements.Include(new cFixLenElement("1305-02", "FK11406", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2411, 8));
            myElements.Include(new cFixLenElement("1306-02", "FK11407", 2, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2419, 4));
            myElements.Include(new cFixLenElement("1302-03", "FK11403", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2423, 2));
            myElements.Include(new cFixLenElement("1303-03", "FK11404", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2425, 8));
            myElements.Include(new cFixLenElement("1304-03", "FK11405", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2433, 4));
            myElements.Include(new cFixLenElement("1305-03", "FK11406", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2437, 8));
            myElements.Include(new cFixLenElement("1306-03", "FK11407", 3, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2445, 4));
            myElements.Include(new cFixLenElement("1302-04", "FK11403", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2449, 2));
            myElements.Include(new cFixLenElement("1303-04", "FK11404", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2451, 8));
            myElements.Include(new cFixLenElement("1304-04", "FK11405", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2459, 4));
            myElements.Include(new cFixLenElement("1305-04", "FK11406", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2463, 8));
            myElements.Include(new cFixLenElement("1306-04", "FK11407", 4, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2471, 4));
            // Occurrence 5 starts at 2371 + 26 × 4 = 2475.
            myElements.Include(new cFixLenElement("1302-05", "FK11403", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2475, 2));
            myElements.Include(new cFixLenElement("1303-05", "FK11404", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2477, 8));
            myElements.Include(new cFixLenElement("1304-05", "FK11405", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2485, 4));
            myElements.Include(new cFixLenElement("1305-05", "FK11406", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2489, 8));
            myElements.Include(new cFixLenElement("1306-05", "FK11407", 5, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2497, 4));
            // Occurrence 6, the last, starts at 2371 + 26 × 5 = 2501. Its final Time field covers
            // 2523 to 2526, so 1309 starts at 2527.
            myElements.Include(new cFixLenElement("1302-06", "FK11403", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2501, 2));
            myElements.Include(new cFixLenElement("1303-06", "FK11404", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2503, 8));
            myElements.Include(new cFixLenElement("1304-06", "FK11405", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2511, 4));
            myElements.Include(new cFixLenElement("1305-06", "FK11406", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2515, 8));
            myElements.Include(new cFixLenElement("1306-06", "FK11407", 6, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2523, 4));
            // A 2-long Numeric field at 2527 to 2528 with Space format and no justification. Its
            // key, FK10504, continues the FK10502 and FK10503 keys used on 0703 and 0704 near the
            // start of the record, although the positions are far apart.
            myElements.Include(new cFixLenElement("1309", "FK10504", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 2527, 2));
            // Starts sixteen single-position fields, 1401 to 1416, at 2529 to 2544. All use Space
            // with no justification. The keys run FK11502 to FK11517, one per label.
            myElements.Include(new cFixLenElement("1401", "FK11502", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2529, 1));
            myElements.Include(new cFixLenElement("1402", "FK11503", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2530, 1));
            myElements.Include(new cFixLenElement("1403", "FK11504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2531, 1));
            myElements.Include(new cFixLenElement("1404", "FK11505", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2532, 1));
            myElements.Include(new cFixLenElement("1405", "FK11506", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2533, 1));
            myElements.Include(new cFixLenElement("1406", "FK11507", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2534, 1));
            myElements.Include(new cFixLenElement("1407", "FK11508", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2535, 1));
            myElements.Include(new cFixLenElement("1408", "FK11509", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2536, 1));
            myElements.Include(new cFixLenElement("1409", "FK11510", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2537, 1));
            myElements.Include(new cFixLenElement("1410", "FK11511", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2538, 1));
            myElements.Include(new cFixLenElement("1411", "FK11512", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2539, 1));
            myElements.Include(new cFixLenElement("1412", "FK11513", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2540, 1));
            myElements.Include(new cFixLenElement("1413", "FK11514", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2541, 1));
            myElements.Include(new cFixLenElement("1414", "FK11515", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2542, 1));
            myElements.Include(new cFixLenElement("1415", "FK11516", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2543, 1));
            myElements.Include(new cFixLenElement("1416", "FK11517", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2544, 1));
            // The last three 14xx fields, 1417 to 1419, are Right-justified and 2, 2 and 4 long,
            // at 2545, 2547 and 2549. They end at 2552.
            myElements.Include(new cFixLenElement("1417", "FK11518", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2545, 2));
            myElements.Include(new cFixLenElement("1418", "FK11519", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2547, 2));
            myElements.Include(new cFixLenElement("1419", "FK11520", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2549, 4));
            // Eight single positions, 1502 to 1509, at 2553 to 2560. The labels start at 1502, and
            // no 1501 entry appears.
            myElements.Include(new cFixLenElement("1502", "FK11602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2553, 1));
            myElements.Include(new cFixLenElement("1503", "FK11603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2554, 1));
            myElements.Include(new cFixLenElement("1504", "FK11604", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2555, 1));
            myElements.Include(new cFixLenElement("1505", "FK11605", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2556, 1));
            myElements.Include(new cFixLenElement("1506", "FK11606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2557, 1));
            myElements.Include(new cFixLenElement("1507", "FK11607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2558, 1));
            myElements.Include(new cFixLenElement("1508", "FK11608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2559, 1));
            myElements.Include(new cFixLenElement("1509", "FK11609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2560, 1));
            // 2 long with Zero/Right at 2561 to 2562, the only multi-character field among the
            // 15xx labels. The labels skip from 1510 to 1512 while positions stay contiguous.
            myElements.Include(new cFixLenElement("1510", "FK11610", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2561, 2));
            // Three more single positions at 2563 to 2565, which close the 15xx block before the
            // repeating 16xx group at 2566.
            myElements.Include(new cFixLenElement("1512", "FK11611", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2563, 1));
            myElements.Include(new cFixLenElement("1513", "FK11612", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2564, 1));
            myElements.Include(new cFixLenElement("1514", "FK11613", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2565, 1));
            // Starts a group of 5 occurrences, each 27 characters: a 3-long Right-justified 1699
            // field followed by 24 single positions (1601 to 1624). Occurrence k starts at 2566 +
            // 27 × (k − 1). The 1699 label leads each occurrence despite its higher number.
            myElements.Include(new cFixLenElement("1699-01", "FK11703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2566, 3));
            myElements.Include(new cFixLenElement("1601-01", "FK11704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2569, 1));
            myElements.Include(new cFixLenElement("1602-01", "FK11705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2570, 1));
            myElements.Include(new cFixLenElement("1603-01", "FK11706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2571, 1));
            myElements.Include(new cFixLenElement("1604-01", "FK11707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2572, 1));
            myElements.Include(new cFixLenElement("1605-01", "FK11708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2573, 1));
            myElements.Include(new cFixLenElement("1606-01", "FK11709", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2574, 1));
            myElements.Include(new cFixLenElement("1607-01", "FK11710", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2575, 1));
            myElements.Include(new cFixLenElement("1608-01", "FK11711", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2576, 1));
            myElements.Include(new cFixLenElement("1609-01", "FK11712", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2577, 1));
            myElements.Include(new cFixLenElement("1610-01", "FK11713", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2578, 1));
            myElements.Include(new cFixLenElement("1611-01", "FK11714", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2579, 1));
            myElements.Include(new cFixLenElement("1612-01", "FK11715", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2580, 1));
            myElements.Include(new cFixLenElement("1613-01", "FK11716", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2581, 1));
            // From 1614 to 1624 the single positions switch from no justification to Right. The
            // keys skip from FK11720 to FK11723 while positions stay contiguous, so key numbers
            // are not a guide to positions either.
            myElements.Include(new cFixLenElement("1614-01", "FK11717", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2582, 1));
            myElements.Include(new cFixLenElement("1615-01", "FK11718", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2583, 1));
            myElements.Include(new cFixLenElement("1616-01", "FK11719", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2584, 1));
            myElements.Include(new cFixLenElement("1617-01", "FK11720", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2585, 1));
            myElements.Include(new cFixLenElement("1618-01", "FK11723", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2586, 1));
            myElements.Include(new cFixLenElement("1619-01", "FK11724", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2587, 1));
            myElements.Include(new cFixLenElement("1620-01", "FK11725", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2588, 1));
            myElements.Include(new cFixLenElement("1621-01", "FK11726", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2589, 1));
            myElements.Include(new cFixLenElement("1622-01", "FK11727", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2590, 1));
            myElements.Include(new cFixLenElement("1623-01", "FK11728", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2591, 1));
            // The last field of occurrence 1, at 2592. 2566 + 27 − 1 = 2592, which confirms the
            // 27-character stride.
            myElements.Include(new cFixLenElement("1624-01", "FK11729", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2592, 1));
            // Occurrence 2 starts at 2566 + 27 = 2593, with its 3-long field at 2593 to 2595 and
            // singles at 2596 to 2619.
            myElements.Include(new cFixLenElement("1699-02", "FK11703", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2593, 3));
            myElements.Include(new cFixLenElement("1601-02", "FK11704", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2596, 1));
            myElements.Include(new cFixLenElement("1602-02", "FK11705", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2597, 1));
            myElements.Include(new cFixLenElement("1603-02", "FK11706", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2598, 1));
            myElements.Include(new cFixLenElement("1604-02", "FK11707", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2599, 1));
            myElements.Include(new cFixLenElement("1605-02", "FK11708", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2600, 1));
            myElements.Include(new cFixLenElement("1606-02", "FK11709", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2601, 1));
            myElements.Include(new cFixLenElement("1607-02", "FK11710", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2602, 1));
            myElements.Include(new cFixLenElement("1608-02", "FK11711", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2603, 1));
            myElements.Include(new cFixLenElement("1609-02", "FK11712", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2604, 1));
            myElements.Include(new cFixLenElement("1610-02", "FK11713", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2605, 1));
            myElements.Include(new cFixLenElement("1611-02", "FK11714", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2606, 1));
            myElements.Include(new cFixLenElement("1612-02", "FK11715", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2607, 1));
            myElements.Include(new cFixLenElement("1613-02", "FK11716", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2608, 1));
            myElements.Include(new cFixLenElement("1614-02", "FK11717", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2609, 1));
            myElements.Include(new cFixLenElement("1615-02", "FK11718", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2610, 1));
            myElements.Include(new cFixLenElement("1616-02", "FK11719", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2611, 1));
            myElements.Include(new cFixLenElement("1617-02", "FK11720", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2612, 1));
            myElements.Include(new cFixLenElement("1618-02", "FK11723", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2613, 1));
            myElements.Include(new cFixLenElement("1619-02", "FK11724", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2614, 1));
            myElements.Include(new cFixLenElement("1620-02", "FK11725", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2615, 1));
            myElements.Include(new cFixLenElement("1621-02", "FK11726", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2616, 1));
            myElements.Include(new cFixLenElement("1622-02", "FK11727", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2617, 1));
            myElements.Include(new cFixLenElement("1623-02", "FK11728", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2618, 1));
            myElements.Include(new cFixLenElement("1624-02", "FK11729", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2619, 1));
            // Occurrence 3 starts at 2566 + 27 × 2 = 2620.
            myElements.Include(new cFixLenElement("1699-03", "FK11703", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2620, 3));
            myElements.Include(new cFixLenElement("1601-03", "FK11704", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2623, 1));
            myElements.Include(new cFixLenElement("1602-03", "FK11705", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2624, 1));
            myElements.Include(new cFixLenElement("1603-03", "FK11706", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2625, 1));
            myElements.Include(new cFixLenElement("1604-03", "FK11707", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2626, 1));
            myElements.Include(new cFixLenElement("1605-03", "FK11708", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2627, 1));
            myElements.Include(new cFixLenElement("1606-03", "FK11709", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2628, 1));
            myElements.Include(new cFixLenElement("1607-03", "FK11710", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2629, 1));
            myElements.Include(new cFixLenElement("1608-03", "FK11711", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2630, 1));
            myElements.Include(new cFixLenElement("1609-03", "FK11712", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2631, 1));
            myElements.Include(new cFixLenElement("1610-03", "FK11713", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2632, 1));
            myElements.Include(new cFixLenElement("1611-03", "FK11714", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2633, 1));
            myElements.Include(new cFixLenElement("1612-03", "FK11715", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2634, 1));
            myElements.Include(new cFixLenElement("1613-03", "FK11716", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2635, 1));
            myElements.Include(new cFixLenElement("1614-03", "FK11717", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2636, 1));
            myElements.Include(new cFixLenElement("1615-03", "FK11718", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2637, 1));
            myElements.Include(new cFixLenElement("1616-03", "FK11719", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2638, 1));
            myElements.Include(new cFixLenElement("1617-03", "FK11720", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2639, 1));
            myElements.Include(new cFixLenElement("1618-03", "FK11723", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2640, 1));
            myElements.Include(new cFixLenElement("1619-03", "FK11724", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2641, 1));
            myElements.Include(new cFixLenElement("1620-03", "FK11725", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2642, 1));
            myElements.Include(new cFixLenElement("1621-03", "FK11726", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2643, 1));
            myElements.Include(new cFixLenElement("1622-03", "FK11727", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2644, 1));
            myElements.Include(new cFixLenElement("1623-03", "FK11728", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2645, 1));
            myElements.Include(new cFixLenElement("1624-03", "FK11729", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2646, 1));
            // Occurrence 4 starts at 2566 + 27 × 3 = 2647.
            myElements.Include(new cFixLenElement("1699-04", "FK11703", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2647, 3));
            myElements.Include(new cFixLenElement("1601-04", "FK11704", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2650, 1));
            myElements.Include(new cFixLenElement("1602-04", "FK11705", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2651, 1));
            myElements.Include(new cFixLenElement("1603-04", "FK11706", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2652, 1));
            myElements.Include(new cFixLenElement("1604-04", "FK11707", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2653, 1));
            myElements.Include(new cFixLenElement("1605-04", "FK11708", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2654, 1));
            myElements.Include(new cFixLenElement("1606-04", "FK11709", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2655, 1));
            myElements.Include(new cFixLenElement("1607-04", "FK11710", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2656, 1));
            myElements.Include(new cFixLenElement("1608-04", "FK11711", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2657, 1));
            myElements.Include(new cFixLenElement("1609-04", "FK11712", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2658, 1));
            myElements.Include(new cFixLenElement("1610-04", "FK11713", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2659, 1));
            myElements.Include(new cFixLenElement("1611-04", "FK11714", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2660, 1));
            myElements.Include(new cFixLenElement("1612-04", "FK11715", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2661, 1));
            myElements.Include(new cFixLenElement("1613-04", "FK11716", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2662, 1));
            myElements.Include(new cFixLenElement("1614-04", "FK11717", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2663, 1));
            myElements.Include(new cFixLenElement("1615-04", "FK11718", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2664, 1));
            myElements.Include(new cFixLenElement("1616-04", "FK11719", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2665, 1));
            myElements.Include(new cFixLenElement("1617-04", "FK11720", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2666, 1));
            myElements.Include(new cFixLenElement("1618-04", "FK11723", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2667, 1));
            myElements.Include(new cFixLenElement("1619-04", "FK11724", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2668, 1));
            myElements.Include(new cFixLenElement("1620-04", "FK11725", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2669, 1));
            myElements.Include(new cFixLenElement("1621-04", "FK11726", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2670, 1));
            myElements.Include(new cFixLenElement("1622-04", "FK11727", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2671, 1));
            myElements.Include(new cFixLenElement("1623-04", "FK11728", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2672, 1));
            myElements.Include(new cFixLenElement("1624-04", "FK11729", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2673, 1));
            // Occurrence 5, the last, starts at 2566 + 27 × 4 = 2674. Its final single, 1624-05,
            // is at 2700, so the 17xx fields begin at 2701.
            myElements.Include(new cFixLenElement("1699-05", "FK11703", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2674, 3));
            myElements.Include(new cFixLenElement("1601-05", "FK11704", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2677, 1));
            myElements.Include(new cFixLenElement("1602-05", "FK11705", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2678, 1));
            myElements.Include(new cFixLenElement("1603-05", "FK11706", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2679, 1));
            myElements.Include(new cFixLenElement("1604-05", "FK11707", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2680, 1));
            myElements.Include(new cFixLenElement("1605-05", "FK11708", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2681, 1));
            myElements.Include(new cFixLenElement("1606-05", "FK11709", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2682, 1));
            myElements.Include(new cFixLenElement("1607-05", "FK11710", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2683, 1));
            myElements.Include(new cFixLenElement("1608-05", "FK11711", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2684, 1));
            myElements.Include(new cFixLenElement("1609-05", "FK11712", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2685, 1));
            myElements.Include(new cFixLenElement("1610-05", "FK11713", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2686, 1));
            myElements.Include(new cFixLenElement("1611-05", "FK11714", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2687, 1));
            myElements.Include(new cFixLenElement("1612-05", "FK11715", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2688, 1));
            myElements.Include(new cFixLenElement("1613-05", "FK11716", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2689, 1));
            myElements.Include(new cFixLenElement("1614-05", "FK11717", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2690, 1));
            myElements.Include(new cFixLenElement("1615-05", "FK11718", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2691, 1));
            myElements.Include(new cFixLenElement("1616-05", "FK11719", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2692, 1));
            myElements.Include(new cFixLenElement("1617-05", "FK11720", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2693, 1));
            myElements.Include(new cFixLenElement("1618-05", "FK11723", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2694, 1));
            myElements.Include(new cFixLenElement("1619-05", "FK11724", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2695, 1));
            myElements.Include(new cFixLenElement("1620-05", "FK11725", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2696, 1));
            myElements.Include(new cFixLenElement("1621-05", "FK11726", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2697, 1));
            myElements.Include(new cFixLenElement("1622-05", "FK11727", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2698, 1));
            myElements.Include(new cFixLenElement("1623-05", "FK11728", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2699, 1));
            myElements.Include(new cFixLenElement("1624-05", "FK11729", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2700, 1));
            // Seven single positions, 1701 to 1707, at 2701 to 2707. Their keys step by four after
            // the first pair (FK11803, FK11807, FK11811 and so on), while positions step by one.
            myElements.Include(new cFixLenElement("1701", "FK11802", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2701, 1));
            myElements.Include(new cFixLenElement("1702", "FK11803", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2702, 1));
            myElements.Include(new cFixLenElement("1703", "FK11807", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2703, 1));
            myElements.Include(new cFixLenElement("1704", "FK11811", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2704, 1));
            myElements.Include(new cFixLenElement("1705", "FK11815", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2705, 1));
            myElements.Include(new cFixLenElement("1706", "FK11819", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2706, 1));
            myElements.Include(new cFixLenElement("1707", "FK11823", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2707, 1));
            // Six 2-long Zero/Right fields, 1801 to 1806, at 2708 to 2719. Each start is the
            // previous start plus 2.
            myElements.Include(new cFixLenElement("1801", "FK11902", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2708, 2));
            myElements.Include(new cFixLenElement("1802", "FK11903", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2710, 2));
            myElements.Include(new cFixLenElement("1803", "FK11904", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2712, 2));
            myElements.Include(new cFixLenElement("1804", "FK11905", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2714, 2));
            myElements.Include(new cFixLenElement("1805", "FK11906", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2716, 2));
            myElements.Include(new cFixLenElement("1806", "FK11907", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 2718, 2));
            // Here the Time field comes before the Date field, the reverse of the date-then-time
            // order used elsewhere: Time at 2720 to 2723, then Date at 2724 to 2731.
            myElements.Include(new cFixLenElement("1807", "FK11909", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 2720, 4));
            myElements.Include(new cFixLenElement("1808", "FK11910", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 2724, 8));
            // A single position at 2732 ends the 18xx block. The next field starts at 2733.
            myElements.Include(new cFixLenElement("1809", "FK11911", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2732, 1));
            // Starts the 19xx block, whose labels are not in numeric order (1904 follows 1914, and
            // 1920 follows 1904). Positions still ascend: 2733 (2 long) and 2735 (3 long), then
            // five single positions at 2738 to 2742.
            myElements.Include(new cFixLenElement("1901", "FK18009", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2733, 2));
            myElements.Include(new cFixLenElement("1902", "FK18008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2735, 3));
            myElements.Include(new cFixLenElement("1907", "FK18015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2738, 1));
            myElements.Include(new cFixLenElement("1908", "FK18016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2739, 1));
            myElements.Include(new cFixLenElement("1909", "FK18017", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2740, 1));
            myElements.Include(new cFixLenElement("1910", "FK18018", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2741, 1));
            myElements.Include(new cFixLenElement("1911", "FK18020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2742, 1));
            // 2 long at 2743 to 2744. The keys here are also out of label order (1911 uses FK18020
            // and 1912 uses FK18019) and are kept as written.
            myElements.Include(new cFixLenElement("1912", "FK18019", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2743, 2));
            // The only element with Decimal format, 5 long at 2745 to 2749. Its data type is
            // AlphaNumeric and its justification None, so any decimal handling comes from the
            // format argument alone.
            myElements.Include(new cFixLenElement("1913", "FK18012", 1, eFileElementFormat.Decimal, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2745, 5));
            myElements.Include(new cFixLenElement("1914", "FK18021", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2750, 1));
            // The only element with NoZero format, 9 long at 2751 to 2759. It sits after the
            // single 1914 position at 2750.
            myElements.Include(new cFixLenElement("1904", "FK18010", 1, eFileElementFormat.NoZero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2751, 9));
            // 4 long at 2760 to 2763, followed by two 5-long fields at 2764 and 2769. These three
            // end at 2773.
            myElements.Include(new cFixLenElement("1920", "FK18055", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2760, 4));
            myElements.Include(new cFixLenElement("1906", "FK18028", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2764, 5));
            myElements.Include(new cFixLenElement("1915", "FK18029", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2769, 5));
            // The last four labelled fields, 1921 to 1924: 2 long at 2774, singles at 2776 and
            // 2777, and 2 long at 2778 to 2779. The final 2-long field leaves 21 positions before
            // the record width is reached.
            myElements.Include(new cFixLenElement("1921", "FK18057", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2774, 2));
            myElements.Include(new cFixLenElement("1922", "FK18058", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2776, 1));
            myElements.Include(new cFixLenElement("1923", "FK18059", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2777, 1));
            myElements.Include(new cFixLenElement("1924", "FK18060", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 2778, 2));
            // Pads the record from 2780 to 2800, the 2800 given to cFixLenElements. The length 21
            // equals 2800 − 2780 + 1, so if any earlier field grows or shrinks, this length must
            // change by the opposite amount to keep the total at 2800.
            myElements.Include(new cFixLenElement("Filler", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 2780, 21));

            // Returns the list that was built during this call, holding the shared definitions
            // plus the 17 branch elements chosen by institutionNumber. Nothing is cached between
            // calls.
            return myElements;
        }
    }
}
