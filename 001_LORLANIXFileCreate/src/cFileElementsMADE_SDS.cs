/*
 * Builds the fixed-width layout of one record type and picks one of two layouts from the fiscal
 * batch year passed to Execute. Execute returns null for years below 2015, sends "2015", "2016"
 * and "2017" to Execute2015, and sends every other accepted year to Execute2018. Each builder
 * creates a cFixLenElements collection and adds one cFixLenElement per column through Include.
 * Each column gets two identifying strings, an occurrence number, a format, a data type, a
 * justification, a 1-based start position and a width. Both layouts fill positions 1 through 1000
 * with no gaps and give the same positions and widths up to position 590; the newer one adds three
 * more repeats of an 18-character group there and shortens the trailing filler to match. Nothing
 * is cached, so every call builds a new collection.
 */
#nullable disable
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

/// <summary>
/// Contains all of the fields on the MADE report SD Submission Detail File
/// </summary>
internal static class cFileElementsMADE_SDS
{
    /// <summary>
    /// Returns a newly built layout for the given year, or null when the parsed year is below 2015.
    /// The parsed number decides only the null case. The layout is chosen by comparing the original
    /// string, so only the exact texts "2015", "2016" and "2017" get the older layout, and any
    /// other string that passes the check, such as "2018" or "2024", gets the 2018 layout.
    /// </summary>
    public static IFileElements Execute(string fiscalBatchYear)
    {
        // With #nullable disable in force, this null return raises no compiler warning, so a
        // caller that uses the result for a year such as "2014" without a null check would throw a
        // NullReferenceException.
        if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
            return null;

        // The three literal cases below set the upper bound of the older layout. A later year
        // needs no change here, because the default branch already catches it, unless that year
        // must use the older layout.
        switch (fiscalBatchYear)
        {
            case "2015":
            case "2016":
            case "2017":
                // Years 2015 through 2017 share one layout: data in positions 1 to 590, followed
                // by a 410-character filler.
                return Execute2015();

            default:
                // Every other accepted year, including any later one, uses the 2018 layout, which
                // has six groups of the M0863 to M0865 columns instead of three.
                return Execute2018();
        }
    }

    /// <summary>
    /// Builds the layout for every accepted year other than 2015 to 2017. Start positions are
    /// 1-based, and each start equals the previous start plus the previous width. For example, 0101
    /// at 1 with width 5 puts 0103 at 6. The columns therefore fill positions 1 to 1000 without
    /// overlap. Inserting or widening a column means moving every later start and shrinking the
    /// filler by the same amount.
    /// </summary>
    private static IFileElements Execute2018()
    {
        // The 1001 passed to the collection is one more than the last position the columns reach:
        // 645 + 356 - 1 = 1000.
        IFileElements iRetVal = new cFixLenElements(1001);
        // The eight arguments are, in order: a code, a second identifier, the occurrence number,
        // the format, the data type, the justification, the start position and the width. This
        // first column is Zero format and right-justified, and covers positions 1 to 5.
        iRetVal.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
        // 0103 and 0104 are Numeric but use Space format and no justification. By contrast, 0105
        // and 0106 just below pair Numeric with Zero format and right justification.
        iRetVal.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
        iRetVal.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
        iRetVal.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
        iRetVal.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
        // 0107 is a one-character Alpha column at position 17. It is the only Alpha column apart
        // from the trailing filler.
        iRetVal.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
        // 0109 pairs right justification with Space format over 10 characters, positions 18 to 27,
        // so the M-coded columns begin at 28.
        iRetVal.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
        // M0360 to M0368 are nine wide text columns totalling 320 characters
        // (40+30+40+10+40+40+50+40+30), covering positions 28 to 347.
        iRetVal.Include(new cFixLenElement("M0360", "FK20115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 40));
        iRetVal.Include(new cFixLenElement("M0361", "FK20117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 30));
        iRetVal.Include(new cFixLenElement("M0362", "FK20702", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 40));
        iRetVal.Include(new cFixLenElement("M0363", "FK20703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 138, 10));
        iRetVal.Include(new cFixLenElement("M0364", "FK20704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 148, 40));
        iRetVal.Include(new cFixLenElement("M0365", "FK20705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 188, 40));
        iRetVal.Include(new cFixLenElement("M0366", "FK20706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 228, 50));
        iRetVal.Include(new cFixLenElement("M0367", "FK20707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 278, 40));
        iRetVal.Include(new cFixLenElement("M0368", "FK20708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 318, 30));
        // From here most widths drop to one or a few characters. M0160 at 348 follows directly
        // after M0368 ends at 347.
        iRetVal.Include(new cFixLenElement("M0160", "FK20602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 348, 1));
        iRetVal.Include(new cFixLenElement("M0369", "FK20603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 349, 7));
        iRetVal.Include(new cFixLenElement("M0561", "FK20610", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 356, 1));
        // In both layouts every Date column is 8 characters wide and every Time column is 4, as
        // with M1861 here and M1875 at 400.
        iRetVal.Include(new cFixLenElement("M1861", "FK22003", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 357, 8));
        // M1862 is the only Retired column given Zero format; the other Retired columns (M1866,
        // M1870, M1871, and M3072 in this layout) use Space. A Retired column still keeps its
        // start and width, so the columns after it do not move.
        iRetVal.Include(new cFixLenElement("M1862", "FK22004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.None, 365, 1));
        iRetVal.Include(new cFixLenElement("M1863", "FK22006", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 366, 2));
        iRetVal.Include(new cFixLenElement("M1864", "FK22007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 368, 2));
        iRetVal.Include(new cFixLenElement("M1865", "FK22008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 370, 4));
        iRetVal.Include(new cFixLenElement("M1866", "FK22009", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 374, 2));
        // M1867 is the only column in either layout set to Left justification.
        iRetVal.Include(new cFixLenElement("M1867", "FK22023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 2));
        iRetVal.Include(new cFixLenElement("M1868", "FK22011", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 378, 8));
        iRetVal.Include(new cFixLenElement("M1869", "FK22012", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 386, 1));
        iRetVal.Include(new cFixLenElement("M1870", "FK22013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 387, 1));
        iRetVal.Include(new cFixLenElement("M1871", "FK22014", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 388, 2));
        iRetVal.Include(new cFixLenElement("M1872", "FK22015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 390, 1));
        iRetVal.Include(new cFixLenElement("M1873", "FK22016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 391, 1));
        iRetVal.Include(new cFixLenElement("M1874", "FK22017", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 392, 8));
        // M1874 with M1875 and M1876 with M1877 are two Date and Time pairs, covering 392 to 403
        // and 404 to 415.
        iRetVal.Include(new cFixLenElement("M1875", "FK22018", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 400, 4));
        iRetVal.Include(new cFixLenElement("M1876", "FK22020", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 404, 8));
        iRetVal.Include(new cFixLenElement("M1877", "FK22021", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 412, 4));
        // M3060 pairs Zero format with no justification, unlike the right-justified Zero-format
        // columns at the top. The one-character columns M3061 to M3069 then fill positions 418 to
        // 426.
        iRetVal.Include(new cFixLenElement("M3060", "FK22102", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 416, 2));
        iRetVal.Include(new cFixLenElement("M3061", "FK22105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 418, 1));
        iRetVal.Include(new cFixLenElement("M3062", "FK22106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 419, 1));
        iRetVal.Include(new cFixLenElement("M3063", "FK22107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 420, 1));
        iRetVal.Include(new cFixLenElement("M3064", "FK22108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 421, 1));
        iRetVal.Include(new cFixLenElement("M3065", "FK22109", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 422, 1));
        iRetVal.Include(new cFixLenElement("M3066", "FK22110", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
        iRetVal.Include(new cFixLenElement("M3067", "FK22111", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
        iRetVal.Include(new cFixLenElement("M3068", "FK22112", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
        iRetVal.Include(new cFixLenElement("M3069", "FK22113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 426, 1));
        iRetVal.Include(new cFixLenElement("M3070", "FK22114", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 427, 2));
        iRetVal.Include(new cFixLenElement("M3071", "FK22115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 429, 2));
        // M3072 keeps its two characters at 431, but here it has an empty second identifier and
        // the Retired type. The 2015 layout instead gives it FK22116 and AlphaNumeric.
        iRetVal.Include(new cFixLenElement("M3072", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 431, 2));
        iRetVal.Include(new cFixLenElement("M3073", "FK22117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 12));
        // M0863, M0864 and M0865 form an 18-character group (8 + 8 + 2). It repeats with
        // occurrence numbers 1 to 3 at 445, 463 and 481, and again with 4 to 6 at 591, 609 and
        // 627. Apart from position, only the occurrence number differs between the repeats.
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 445, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 453, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 461, 2));
        // Second occurrence of the group: 445 + 18 = 463.
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 463, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 471, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 479, 2));
        // Third occurrence: 463 + 18 = 481, ending at 498.
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 481, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 489, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 497, 2));
        // M1560 and M1561 are single characters at 499 and 500. They sit between the end of the
        // third M0863 group at 498 and the M1660 repeats.
        iRetVal.Include(new cFixLenElement("M1560", "FK20608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 499, 1));
        iRetVal.Include(new cFixLenElement("M1561", "FK20609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 500, 1));
        // M1660 and M1661 form a 10-character group (8 + 2), repeated three times at 501, 511 and
        // 521.
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 501, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 509, 2));
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 511, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 519, 2));
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 521, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 529, 2));
        // M0866 and M0867 form a 5-character group (3 + 2), repeated twice at 531 and 536 and
        // ending at 540.
        iRetVal.Include(new cFixLenElement("M0866", "FK22403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 531, 3));
        iRetVal.Include(new cFixLenElement("M0867", "FK22404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 2));
        iRetVal.Include(new cFixLenElement("M0866", "FK22403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 536, 3));
        iRetVal.Include(new cFixLenElement("M0867", "FK22404", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 539, 2));
        iRetVal.Include(new cFixLenElement("M0460", "FK20606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 541, 4));
        iRetVal.Include(new cFixLenElement("M0560", "FK20607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 4));
        // M0461 and M0462 are a Date at 549 and a Time at 557. In this layout both use FK20010 as
        // the second identifier, while the 2015 layout gives them FK20604 and FK20605.
        iRetVal.Include(new cFixLenElement("M0461", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 549, 8));
        iRetVal.Include(new cFixLenElement("M0462", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 557, 4));
        iRetVal.Include(new cFixLenElement("M3074", "FK22104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 561, 2));
        iRetVal.Include(new cFixLenElement("M3075", "FK22103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 2));
        iRetVal.Include(new cFixLenElement("M3078", "FK22005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 2));
        iRetVal.Include(new cFixLenElement("M3079", "FK21908", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 567, 8));
        iRetVal.Include(new cFixLenElement("M3070", "FK20709", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 575, 8));
        // M1880, covering 583 to 590, is the last column that both layouts place at the same
        // position. After it the two layouts differ.
        iRetVal.Include(new cFixLenElement("M1880", "FK22024", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 583, 8));
        // The fourth to sixth M0863 groups exist only in this layout. They take the 54 characters
        // from 591 to 644, which the 2015 layout leaves to its filler.
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 591, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 599, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 607, 2));
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 609, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 617, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 625, 2));
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 627, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 635, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 643, 2));
        // The filler takes the rest of the record up to position 1000: 1000 - 645 + 1 = 356. Like
        // the other columns that do not repeat, it is occurrence 1, and it is Alpha with Space
        // format.
        iRetVal.Include(new cFixLenElement("Fillr", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 645, 356));

        // The caller receives a new collection on every call, and nothing is kept between calls.
        return iRetVal;
    }
    /// <summary>
    /// Builds the layout for "2015", "2016" and "2017". It matches Execute2018 column for column up
    /// to position 590, except for M3072 and the second identifiers of M0461 and M0462, and it has
    /// only three M0863 groups. Because the two builders repeat the shared columns, a change to a
    /// shared column has to be made in both.
    /// </summary>
    private static IFileElements Execute2015()
    {
        // This is the same 1001 as in Execute2018; here the filler ends at 591 + 410 - 1 = 1000.
        IFileElements iRetVal = new cFixLenElements(1001);
        // The header columns 0101 to 0109, positions 1 to 27, are identical to those in
        // Execute2018.
        iRetVal.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
        iRetVal.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
        iRetVal.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
        iRetVal.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
        iRetVal.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
        iRetVal.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
        iRetVal.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
        // As in the newer layout, M0360 to M0368 cover 28 to 347.
        iRetVal.Include(new cFixLenElement("M0360", "FK20115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 40));
        iRetVal.Include(new cFixLenElement("M0361", "FK20117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 30));
        iRetVal.Include(new cFixLenElement("M0362", "FK20702", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 40));
        iRetVal.Include(new cFixLenElement("M0363", "FK20703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 138, 10));
        iRetVal.Include(new cFixLenElement("M0364", "FK20704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 148, 40));
        iRetVal.Include(new cFixLenElement("M0365", "FK20705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 188, 40));
        iRetVal.Include(new cFixLenElement("M0366", "FK20706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 228, 50));
        iRetVal.Include(new cFixLenElement("M0367", "FK20707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 278, 40));
        iRetVal.Include(new cFixLenElement("M0368", "FK20708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 318, 30));
        iRetVal.Include(new cFixLenElement("M0160", "FK20602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 348, 1));
        iRetVal.Include(new cFixLenElement("M0369", "FK20603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 349, 7));
        iRetVal.Include(new cFixLenElement("M0561", "FK20610", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 356, 1));
        // The run from M1861 to M1877, positions 357 to 415, matches the newer layout, including
        // the same Retired columns.
        iRetVal.Include(new cFixLenElement("M1861", "FK22003", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 357, 8));
        iRetVal.Include(new cFixLenElement("M1862", "FK22004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.None, 365, 1));
        iRetVal.Include(new cFixLenElement("M1863", "FK22006", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 366, 2));
        iRetVal.Include(new cFixLenElement("M1864", "FK22007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 368, 2));
        iRetVal.Include(new cFixLenElement("M1865", "FK22008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 370, 4));
        iRetVal.Include(new cFixLenElement("M1866", "FK22009", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 374, 2));
        iRetVal.Include(new cFixLenElement("M1867", "FK22023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 2));
        iRetVal.Include(new cFixLenElement("M1868", "FK22011", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 378, 8));
        iRetVal.Include(new cFixLenElement("M1869", "FK22012", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 386, 1));
        iRetVal.Include(new cFixLenElement("M1870", "FK22013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 387, 1));
        iRetVal.Include(new cFixLenElement("M1871", "FK22014", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 388, 2));
        iRetVal.Include(new cFixLenElement("M1872", "FK22015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 390, 1));
        iRetVal.Include(new cFixLenElement("M1873", "FK22016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 391, 1));
        iRetVal.Include(new cFixLenElement("M1874", "FK22017", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 392, 8));
        iRetVal.Include(new cFixLenElement("M1875", "FK22018", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 400, 4));
        iRetVal.Include(new cFixLenElement("M1876", "FK22020", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 404, 8));
        iRetVal.Include(new cFixLenElement("M1877", "FK22021", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 412, 4));
        iRetVal.Include(new cFixLenElement("M3060", "FK22102", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 416, 2));
        iRetVal.Include(new cFixLenElement("M3061", "FK22105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 418, 1));
        iRetVal.Include(new cFixLenElement("M3062", "FK22106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 419, 1));
        iRetVal.Include(new cFixLenElement("M3063", "FK22107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 420, 1));
        iRetVal.Include(new cFixLenElement("M3064", "FK22108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 421, 1));
        iRetVal.Include(new cFixLenElement("M3065", "FK22109", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 422, 1));
        iRetVal.Include(new cFixLenElement("M3066", "FK22110", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
        iRetVal.Include(new cFixLenElement("M3067", "FK22111", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
        iRetVal.Include(new cFixLenElement("M3068", "FK22112", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
        iRetVal.Include(new cFixLenElement("M3069", "FK22113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 426, 1));
        iRetVal.Include(new cFixLenElement("M3070", "FK22114", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 427, 2));
        iRetVal.Include(new cFixLenElement("M3071", "FK22115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 429, 2));
        // Here M3072 is an ordinary AlphaNumeric column with the identifier FK22116, not a Retired
        // one.
        iRetVal.Include(new cFixLenElement("M3072", "FK22116", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 431, 2));
        iRetVal.Include(new cFixLenElement("M3073", "FK22117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 12));
        // This layout has only three M0863 to M0865 groups, at 445, 463 and 481, and no later
        // repeats after M1880.
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 445, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 453, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 461, 2));
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 463, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 471, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 479, 2));
        iRetVal.Include(new cFixLenElement("M0863", "FK22303", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 481, 8));
        iRetVal.Include(new cFixLenElement("M0864", "FK22304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 489, 8));
        iRetVal.Include(new cFixLenElement("M0865", "FK22305", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 497, 2));
        iRetVal.Include(new cFixLenElement("M1560", "FK20608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 499, 1));
        iRetVal.Include(new cFixLenElement("M1561", "FK20609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 500, 1));
        // M1660 and M1661 repeat three times, and M0866 and M0867 twice, at the same positions as
        // in the newer layout.
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 501, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 509, 2));
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 511, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 519, 2));
        iRetVal.Include(new cFixLenElement("M1660", "FK22503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 521, 8));
        iRetVal.Include(new cFixLenElement("M1661", "FK22504", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 529, 2));
        iRetVal.Include(new cFixLenElement("M0866", "FK22403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 531, 3));
        iRetVal.Include(new cFixLenElement("M0867", "FK22404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 2));
        iRetVal.Include(new cFixLenElement("M0866", "FK22403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 536, 3));
        iRetVal.Include(new cFixLenElement("M0867", "FK22404", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 539, 2));
        iRetVal.Include(new cFixLenElement("M0460", "FK20606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 541, 4));
        iRetVal.Include(new cFixLenElement("M0560", "FK20607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 4));
        // M0461 and M0462 use FK20604 and FK20605 here, where Execute2018 uses FK20010 for both.
        iRetVal.Include(new cFixLenElement("M0461", "FK20604", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 549, 8));
        iRetVal.Include(new cFixLenElement("M0462", "FK20605", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 557, 4));
        iRetVal.Include(new cFixLenElement("M3074", "FK22104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 561, 2));
        iRetVal.Include(new cFixLenElement("M3075", "FK22103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 2));
        iRetVal.Include(new cFixLenElement("M3078", "FK22005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 2));
        iRetVal.Include(new cFixLenElement("M3079", "FK21908", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 567, 8));
        iRetVal.Include(new cFixLenElement("M3070", "FK20709", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 575, 8));
        // M1880 ends the data at 590, so the filler begins at 591.
        iRetVal.Include(new cFixLenElement("M1880", "FK22024", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 583, 8));
        // This filler is 54 characters longer than in Execute2018 (410 versus 356), exactly the
        // three 18-character groups that layout adds, so both records end at position 1000.
        iRetVal.Include(new cFixLenElement("Fillr", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 591, 410));

        return iRetVal;
    }
}
