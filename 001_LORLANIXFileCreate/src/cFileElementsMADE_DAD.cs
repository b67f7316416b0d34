/*
 * Builds the fixed-width record layout for a fiscal batch year as an IFileElements collection
 * filled with cFixLenElement entries. Execute checks the year and then picks one of two builders:
 * 2015, 2016 and 2017 get the shorter 2015 layout, and every later year gets the 2018 layout. Each
 * builder creates a new cFixLenElements with 1001 passed to its constructor, then Includes
 * elements in rising position order from 1 up to 1000, ending with a filler. The two layouts match
 * up to position 590 except for the M3072 slot. The 2018 layout adds three more repeats of one
 * three-element group and shortens the filler by the same amount.
 */
using LORLANIX.Common;

namespace LORLANIX.FileCreate
{
    /// <summary>
    /// The class holds no state, and both builders are private, so callers can reach a layout only
    /// through Execute and choose it only by the year string they pass.
    /// </summary>
    internal static class cFileElementsMADE_DAD
    {
        /// <summary>
        /// Returns null for any year whose parsed value is below 2015, so callers must check for
        /// null before using the result. The year check uses the parsed integer, but the choice of
        /// layout compares the raw string. Any input that passes the check without being exactly
        /// "2015", "2016" or "2017" therefore falls to the 2018 layout. For example, "2019" parses
        /// to 2019, passes, matches no case and gets Execute2018, while "2014" returns null before
        /// the switch is reached.
        /// </summary>
        public static IFileElements Execute(string fiscalBatchYear)
        {
            // Nothing prior to this
            if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
                return null;

            // The switch compares exact strings and has no upper bound, so a year past 2020 still
            // gets the 2018 layout and never null.
            switch (fiscalBatchYear)
            {
                // These three labels share one body, so the three years get identical layouts
                // whose data ends at position 590 and whose filler runs from 591 to 1000.
                case "2015":
                case "2016":
                case "2017":
                    return Execute2015();
                // This branch is also reached by any string that passed the year check without
                // matching a label above. A later year that needs a different layout must get its
                // own case placed before this branch.
                default:
                    // 2018 -> 2020
                    return Execute2018();
            }
        }

        /// <summary>
        /// Builds the 2018 layout: the same elements as the 2015 layout through position 590, then
        /// occurrences 4 to 6 of the M0863/M0864/M0865 group at 591 to 644, then a filler from 645
        /// to 1000. The last two arguments act as a 1-based start and a width, and the elements are
        /// contiguous: each start is the previous start plus the previous width. The third argument
        /// counts repeats of the same identifier pair (1, 2, 3 and so on), and the other three
        /// arguments set format, data type and justification.
        /// </summary>
        private static IFileElements Execute2018()
        {
            // MADE - SFY 2018 - OVERWRITE DESIGN ...

            IFileElements ret = new cFixLenElements(1001);

            /* W2  */

            ret.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
            // This element starts at 6 because 0101 covers positions 1 to 5. Changing any width
            // shifts every start after it, and the later starts no longer line up unless each one
            // is moved by the same amount.
            ret.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
            // 0103 and 0104 are Numeric with Space format and no justification, unlike 0105 and
            // 0106, which pair Zero format with Right justification.
            ret.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
            // 0105 spans 12 to 13 and 0106 spans 14 to 16, so 0107 starts at 17.
            ret.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
            ret.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
            // 0107 is one of only two Alpha-typed elements in each layout; the other is the
            // closing filler.
            ret.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
            // 0109 is AlphaNumeric, Right-justified and in Space format, covering 18 to 27, which
            // is why M0360 begins at 28.
            ret.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
            // The wide text fields from M0360 to M0368 take Space format with no justification.
            // Their widths (40, 30, 40, 10, 40, 40, 50, 40, 30) add to 320, and 28 + 320 = 348 is
            // where M0160 starts.
            ret.Include(new cFixLenElement("M0360", "FK10115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 40));
            ret.Include(new cFixLenElement("M0361", "FK10117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 30));
            ret.Include(new cFixLenElement("M0362", "FK10702", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 40));
            ret.Include(new cFixLenElement("M0363", "FK10703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 138, 10));
            ret.Include(new cFixLenElement("M0364", "FK10704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 148, 40));
            ret.Include(new cFixLenElement("M0365", "FK10705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 188, 40));
            ret.Include(new cFixLenElement("M0366", "FK10706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 228, 50));
            ret.Include(new cFixLenElement("M0367", "FK10707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 278, 40));
            ret.Include(new cFixLenElement("M0368", "FK10708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 318, 30));
            // M0160, M0369 and M0561 have widths 1, 7 and 1, filling 348 to 356 so that the first
            // Date field starts at 357.
            ret.Include(new cFixLenElement("M0160", "FK10602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 348, 1));
            ret.Include(new cFixLenElement("M0369", "FK10603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 349, 7));
            ret.Include(new cFixLenElement("M0561", "FK10610", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 356, 1));
            // Every Date-typed element in both layouts is 8 wide, and every Time-typed one is 4
            // wide.
            ret.Include(new cFixLenElement("M1861", "FK12003", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 357, 8));
            // M1862 is Retired but in Zero format, while the other Retired elements (M1866, M1870,
            // M1871) use Space. Retired entries still occupy their width, so the starts after them
            // do not move.
            ret.Include(new cFixLenElement("M1862", "FK12004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.None, 365, 1));
            ret.Include(new cFixLenElement("M1863", "FK12006", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 366, 2));
            ret.Include(new cFixLenElement("M1864", "FK12007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 368, 2));
            // M1865 is 4 wide (370 to 373), which puts the Retired M1866 at 374 to 375.
            ret.Include(new cFixLenElement("M1865", "FK12008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 370, 4));
            ret.Include(new cFixLenElement("M1866", "FK12009", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 374, 2));
            // M1867 is the only Left-justified element in either layout.
            ret.Include(new cFixLenElement("M1867", "FK12023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 2));
            ret.Include(new cFixLenElement("M1868", "FK12011", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 378, 8));
            ret.Include(new cFixLenElement("M1869", "FK12012", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 386, 1));
            ret.Include(new cFixLenElement("M1870", "FK12013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 387, 1));
            // M1870 and M1871 are consecutive Retired slots of widths 1 and 2, covering 387 to
            // 389.
            ret.Include(new cFixLenElement("M1871", "FK12014", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 388, 2));
            ret.Include(new cFixLenElement("M1872", "FK12015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 390, 1));
            ret.Include(new cFixLenElement("M1873", "FK12016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 391, 1));
            // Date and Time pairs alternate here: 392 to 399 and 400 to 403, then 404 to 411 and
            // 412 to 415.
            ret.Include(new cFixLenElement("M1874", "FK12017", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 392, 8));
            ret.Include(new cFixLenElement("M1875", "FK12018", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 400, 4));
            ret.Include(new cFixLenElement("M1876", "FK12020", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 404, 8));
            ret.Include(new cFixLenElement("M1877", "FK12021", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 412, 4));
            // M3060 is in Zero format but, unlike the Zero fields near the start of the record,
            // has no justification.
            ret.Include(new cFixLenElement("M3060", "FK12102", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 416, 2));
            // M3061 to M3069 are nine 1-wide fields covering 418 through 426, so M3070 starts at
            // 427.
            ret.Include(new cFixLenElement("M3061", "FK12105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 418, 1));
            ret.Include(new cFixLenElement("M3062", "FK12106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 419, 1));
            ret.Include(new cFixLenElement("M3063", "FK12107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 420, 1));
            ret.Include(new cFixLenElement("M3064", "FK12108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 421, 1));
            ret.Include(new cFixLenElement("M3065", "FK12109", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 422, 1));
            ret.Include(new cFixLenElement("M3066", "FK12110", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
            ret.Include(new cFixLenElement("M3067", "FK12111", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
            ret.Include(new cFixLenElement("M3068", "FK12112", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
            ret.Include(new cFixLenElement("M3069", "FK12113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 426, 1));
            ret.Include(new cFixLenElement("M3070", "FK12114", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 427, 2));
            ret.Include(new cFixLenElement("M3071", "FK12115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 429, 2));

            // In this layout, M3072 is Retired and its second argument is an empty string, while
            // the 2015 layout has it as AlphaNumeric with a key. Its width of 2 at 431 is kept, so
            // M3073 still starts at 433 and nothing after it shifts.
            ret.Include(new cFixLenElement("M3072", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 431, 2));

            // M3073 is 12 wide, covering 433 to 444, so the first repeated group starts at 445.
            ret.Include(new cFixLenElement("M3073", "FK12117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 12));
            // Each repeat of the M0863/M0864/M0865 group spans 8 + 8 + 2 = 18 positions. The first
            // three repeats sit back to back at 445, 463 and 481, and the third argument counts 1,
            // 2 and 3 while the identifier pair stays the same.
            ret.Include(new cFixLenElement("M0863", "FK12303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 445, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 453, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 461, 2));
            ret.Include(new cFixLenElement("M0863", "FK12303", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 463, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 471, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 479, 2));
            ret.Include(new cFixLenElement("M0863", "FK12303", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 481, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 489, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 497, 2));
            // M1560 and M1561 take single positions 499 and 500 between the two kinds of repeated
            // groups.
            ret.Include(new cFixLenElement("M1560", "FK10608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 499, 1));
            ret.Include(new cFixLenElement("M1561", "FK10609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 500, 1));
            // The M1660/M1661 pair repeats three times at 8 + 2 = 10 positions each, covering 501
            // to 530.
            ret.Include(new cFixLenElement("M1660", "FK12503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 501, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 509, 2));
            ret.Include(new cFixLenElement("M1660", "FK12503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 511, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 519, 2));
            ret.Include(new cFixLenElement("M1660", "FK12503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 521, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 529, 2));
            // The M0866/M0867 pair repeats twice at 3 + 2 = 5 positions each, covering 531 to 540.
            ret.Include(new cFixLenElement("M0866", "FK12403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 531, 3));
            ret.Include(new cFixLenElement("M0867", "FK12404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 2));
            ret.Include(new cFixLenElement("M0866", "FK12403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 536, 3));
            ret.Include(new cFixLenElement("M0867", "FK12404", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 539, 2));
            // From 541 to 590, the elements are single occurrences of widths 4, 4, 8, 4, 2, 2, 2,
            // 8, 8 and 8, which sum to 50.
            ret.Include(new cFixLenElement("M0460", "FK10606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 541, 4));
            ret.Include(new cFixLenElement("M0560", "FK10607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 4));
            ret.Include(new cFixLenElement("M0461", "FK10604", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 549, 8));
            ret.Include(new cFixLenElement("M0462", "FK10605", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 557, 4));
            // M3074, M3075 and M3078 are 2-wide fields at 561, 563 and 565. Their second arguments
            // do not rise in the same order as the identifiers, so each pairing holds only as
            // written on its own line.
            ret.Include(new cFixLenElement("M3074", "FK12104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 561, 2));
            ret.Include(new cFixLenElement("M3075", "FK12103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 2));
            ret.Include(new cFixLenElement("M3078", "FK12005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 2));
            ret.Include(new cFixLenElement("M3079", "FK11908", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 567, 8));
            ret.Include(new cFixLenElement("M3070", "FK10709", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 575, 8));
            // M1880 ends at 590, which is the end of the 2015 layout's data. Everything after it
            // is the part this layout adds.
            ret.Include(new cFixLenElement("M1880", "FK12024", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 583, 8));
            // Occurrences 4 to 6 of the 445 group come after M1880 rather than next to occurrence
            // 3, so the record is ordered by position and not by occurrence. Each repeat keeps its
            // 18-position size, starting at 591, 609 and 627.
            ret.Include(new cFixLenElement("M0863", "FK12303", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 591, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 599, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 607, 2));
            // Occurrence 5 starts at 609 = 591 + 18, and occurrence 6 starts at 627 = 609 + 18.
            ret.Include(new cFixLenElement("M0863", "FK12303", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 609, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 617, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 625, 2));
            ret.Include(new cFixLenElement("M0863", "FK12303", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 627, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 635, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 643, 2));
            // The filler closes the record: 645 + 356 − 1 = 1000, the same last position as the
            // 2015 filler's 591 + 410 − 1. The three added groups take 3 × 18 = 54 positions, and
            // 410 − 54 = 356. Any field added or removed before this line needs this width changed
            // by the same amount to keep the end at 1000.
            ret.Include(new cFixLenElement("Fillr", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 645, 356));

            // Each call builds and returns a new collection, so results from different calls share
            // no element instances created here.
            return ret;
        }

        /// <summary>
        /// Builds the layout used for 2015, 2016 and 2017. It lists the same elements, in the same
        /// order and positions, as the 2018 builder up to 590, except that M3072 keeps a key and
        /// the AlphaNumeric type, and it ends with a 410-wide filler. Each builder lists its fields
        /// separately, so a change to a shared field has to be made in both.
        /// </summary>
        private static IFileElements Execute2015()
        {
            // MADE - SFY 2015 - OVERWRITE DESIGN ...
            // Taken from 00 template D-2

            IFileElements ret = new cFixLenElements(1001);

            /* W2  */

            ret.Include(new cFixLenElement("0101", "FK10014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
            // The positions match the 2018 builder line for line: 0101 covers 1 to 5, so this
            // element starts at 6.
            ret.Include(new cFixLenElement("0103", "FK10015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
            ret.Include(new cFixLenElement("0104", "FK10016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
            ret.Include(new cFixLenElement("0105", "FK10017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
            ret.Include(new cFixLenElement("0106", "FK10018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
            ret.Include(new cFixLenElement("0107", "FK10009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
            ret.Include(new cFixLenElement("0109", "FK10020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
            ret.Include(new cFixLenElement("M0360", "FK10115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 40));
            ret.Include(new cFixLenElement("M0361", "FK10117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 30));
            ret.Include(new cFixLenElement("M0362", "FK10702", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 40));
            ret.Include(new cFixLenElement("M0363", "FK10703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 138, 10));
            ret.Include(new cFixLenElement("M0364", "FK10704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 148, 40));
            ret.Include(new cFixLenElement("M0365", "FK10705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 188, 40));
            ret.Include(new cFixLenElement("M0366", "FK10706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 228, 50));
            ret.Include(new cFixLenElement("M0367", "FK10707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 278, 40));
            ret.Include(new cFixLenElement("M0368", "FK10708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 318, 30));
            ret.Include(new cFixLenElement("M0160", "FK10602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 348, 1));
            ret.Include(new cFixLenElement("M0369", "FK10603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 349, 7));
            ret.Include(new cFixLenElement("M0561", "FK10610", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 356, 1));
            // As in the 2018 layout, the Date fields here are 8 wide and the Time fields 4 wide.
            ret.Include(new cFixLenElement("M1861", "FK12003", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 357, 8));
            ret.Include(new cFixLenElement("M1862", "FK12004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.None, 365, 1));
            ret.Include(new cFixLenElement("M1863", "FK12006", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 366, 2));
            ret.Include(new cFixLenElement("M1864", "FK12007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 368, 2));
            ret.Include(new cFixLenElement("M1865", "FK12008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 370, 4));
            ret.Include(new cFixLenElement("M1866", "FK12009", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 374, 2));
            // M1867 is the only Left-justified element in this layout as well.
            ret.Include(new cFixLenElement("M1867", "FK12023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 2));
            ret.Include(new cFixLenElement("M1868", "FK12011", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 378, 8));
            ret.Include(new cFixLenElement("M1869", "FK12012", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 386, 1));
            ret.Include(new cFixLenElement("M1870", "FK12013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 387, 1));
            ret.Include(new cFixLenElement("M1871", "FK12014", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 388, 2));
            ret.Include(new cFixLenElement("M1872", "FK12015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 390, 1));
            ret.Include(new cFixLenElement("M1873", "FK12016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 391, 1));
            ret.Include(new cFixLenElement("M1874", "FK12017", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 392, 8));
            ret.Include(new cFixLenElement("M1875", "FK12018", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 400, 4));
            ret.Include(new cFixLenElement("M1876", "FK12020", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 404, 8));
            ret.Include(new cFixLenElement("M1877", "FK12021", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 412, 4));
            // M3060 is in Zero format with no justification, the same as in the 2018 layout.
            ret.Include(new cFixLenElement("M3060", "FK12102", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 416, 2));
            ret.Include(new cFixLenElement("M3061", "FK12105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 418, 1));
            ret.Include(new cFixLenElement("M3062", "FK12106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 419, 1));
            ret.Include(new cFixLenElement("M3063", "FK12107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 420, 1));
            ret.Include(new cFixLenElement("M3064", "FK12108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 421, 1));
            ret.Include(new cFixLenElement("M3065", "FK12109", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 422, 1));
            ret.Include(new cFixLenElement("M3066", "FK12110", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
            ret.Include(new cFixLenElement("M3067", "FK12111", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
            ret.Include(new cFixLenElement("M3068", "FK12112", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
            ret.Include(new cFixLenElement("M3069", "FK12113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 426, 1));
            ret.Include(new cFixLenElement("M3070", "FK12114", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 427, 2));
            ret.Include(new cFixLenElement("M3071", "FK12115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 429, 2));
            // In this layout, M3072 at 431, width 2, is AlphaNumeric with its own key, whereas the
            // 2018 builder marks the same slot Retired. Both keep the width, so the following
            // starts agree.
            ret.Include(new cFixLenElement("M3072", "FK12116", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 431, 2));
            ret.Include(new cFixLenElement("M3073", "FK12117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 12));
            // This layout has only three repeats of the 18-position group, at 445, 463 and 481.
            // The 2018 layout adds three more after position 590.
            ret.Include(new cFixLenElement("M0863", "FK12303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 445, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 453, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 461, 2));
            ret.Include(new cFixLenElement("M0863", "FK12303", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 463, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 471, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 479, 2));
            ret.Include(new cFixLenElement("M0863", "FK12303", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 481, 8));
            ret.Include(new cFixLenElement("M0864", "FK12304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 489, 8));
            ret.Include(new cFixLenElement("M0865", "FK12305", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 497, 2));
            // The single fields at 499 and 500, the three 10-wide M1660/M1661 repeats and the two
            // 5-wide M0866/M0867 repeats follow in the same positions as in the 2018 layout.
            ret.Include(new cFixLenElement("M1560", "FK10608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 499, 1));
            ret.Include(new cFixLenElement("M1561", "FK10609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 500, 1));
            ret.Include(new cFixLenElement("M1660", "FK12503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 501, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 509, 2));
            ret.Include(new cFixLenElement("M1660", "FK12503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 511, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 519, 2));
            ret.Include(new cFixLenElement("M1660", "FK12503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 521, 8));
            ret.Include(new cFixLenElement("M1661", "FK12504", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 529, 2));
            ret.Include(new cFixLenElement("M0866", "FK12403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 531, 3));
            ret.Include(new cFixLenElement("M0867", "FK12404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 2));
            ret.Include(new cFixLenElement("M0866", "FK12403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 536, 3));
            ret.Include(new cFixLenElement("M0867", "FK12404", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 539, 2));
            // The run from 541 to 590 uses the same widths as the 2018 layout, so both layouts
            // agree up to the end of M1880.
            ret.Include(new cFixLenElement("M0460", "FK10606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 541, 4));
            ret.Include(new cFixLenElement("M0560", "FK10607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 4));
            ret.Include(new cFixLenElement("M0461", "FK10604", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 549, 8));
            ret.Include(new cFixLenElement("M0462", "FK10605", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 557, 4));
            ret.Include(new cFixLenElement("M3074", "FK12104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 561, 2));
            ret.Include(new cFixLenElement("M3075", "FK12103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 2));
            ret.Include(new cFixLenElement("M3078", "FK12005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 2));
            ret.Include(new cFixLenElement("M3079", "FK11908", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 567, 8));
            ret.Include(new cFixLenElement("M3070", "FK10709", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 575, 8));
            // M1880 is the last data field here, covering 583 to 590.
            ret.Include(new cFixLenElement("M1880", "FK12024", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 583, 8));
            // The filler is 410 wide because 1000 − 591 + 1 = 410, so the record ends at 1000, the
            // same as the 2018 layout. Adding a field before it requires cutting this width by
            // that field's width.
            ret.Include(new cFixLenElement("Fillr", "FK10010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 591, 410));

            // Like the 2018 builder, this returns a newly built collection on each call.
            return ret;
        }
    }
}
