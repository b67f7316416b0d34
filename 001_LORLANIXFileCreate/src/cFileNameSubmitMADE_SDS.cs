/*
 * Holds two builders for the SDS submission. Execute returns the file name for a fiscal batch
 * year: an empty name before 2015, and otherwise a fixed prefix joined with the year, period,
 * institution display and sequence number taken from FileSettings. Execute2018 returns a
 * fixed-length record layout of contiguous columns 1 to 1000. Each element in it lists two
 * identifiers, an occurrence number, a fill format, a data type, a justification, a start position
 * and a length. The name reads the sequence number from the settings, so callers must store it
 * there first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.FileCreate;

internal static class cFileNameSubmitMADE_SDS
{
    public static string Execute(string fiscalBatchYear, IFileSettings fileSettings)
    {
        // Years that parse below 2015 produce "", so the caller's FileName is empty for them.
        if (cCommonMethods.ParseInteger(fiscalBatchYear) < 2015)
        {
            return "";
        }
        // 2015 and every later year take Execute2015, so all supported years share the same naming
        // scheme.
        if (fiscalBatchYear == "2015")
        {
            return Execute2015(fileSettings);
        }
        return Execute2015(fileSettings);
    }

    private static IFileElements Execute2018()
    {
        // Positions are 1-based and contiguous: each start equals the previous start plus its
        // length. For example, 0101 starts at 1 with length 5, 0103 at 6 with length 4, and 0104
        // at 10. The last element ends at column 1000, and 645 + 356 = 1001, the value passed
        // here.
        IFileElements elements = new cFixLenElements(1001);
        // In this opening block only 0101, 0105 and 0106 use Zero format with Right justification;
        // 0109 is right-justified but space-filled.
        elements.Include(new cFixLenElement("0101", "FK20014", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 1, 5));
        elements.Include(new cFixLenElement("0103", "FK20015", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 6, 4));
        elements.Include(new cFixLenElement("0104", "FK20016", 1, eFileElementFormat.Space, eFileElementDataType.Numeric, eFileElementJustification.None, 10, 2));
        elements.Include(new cFixLenElement("0105", "FK20017", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 12, 2));
        elements.Include(new cFixLenElement("0106", "FK20018", 1, eFileElementFormat.Zero, eFileElementDataType.Numeric, eFileElementJustification.Right, 14, 3));
        // 0107 is the first Alpha-typed element; only it and the closing filler use that type.
        elements.Include(new cFixLenElement("0107", "FK20009", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 17, 1));
        elements.Include(new cFixLenElement("0109", "FK20020", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Right, 18, 10));
        // M0360 to M0368 form a run of wide AlphaNumeric text columns, 10 to 50 characters each,
        // from column 28 up to 347.
        elements.Include(new cFixLenElement("M0360", "FK20115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 28, 40));
        elements.Include(new cFixLenElement("M0361", "FK20117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 68, 30));
        elements.Include(new cFixLenElement("M0362", "FK20702", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 98, 40));
        elements.Include(new cFixLenElement("M0363", "FK20703", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 138, 10));
        elements.Include(new cFixLenElement("M0364", "FK20704", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 148, 40));
        elements.Include(new cFixLenElement("M0365", "FK20705", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 188, 40));
        elements.Include(new cFixLenElement("M0366", "FK20706", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 228, 50));
        elements.Include(new cFixLenElement("M0367", "FK20707", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 278, 40));
        elements.Include(new cFixLenElement("M0368", "FK20708", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 318, 30));
        // M0160, M0369 and M0561 fill columns 348 to 356 with widths of 1, 7 and 1.
        elements.Include(new cFixLenElement("M0160", "FK20602", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 348, 1));
        elements.Include(new cFixLenElement("M0369", "FK20603", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 349, 7));
        elements.Include(new cFixLenElement("M0561", "FK20610", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 356, 1));
        // Throughout this layout Date elements take 8 columns and Time elements take 4, for
        // example M1874 at 392–399 followed by M1875 at 400–403.
        elements.Include(new cFixLenElement("M1861", "FK22003", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 357, 8));
        // Retired elements (M1862, M1866, M1870, M1871 and M3072) still keep their width, so every
        // later start position stays where it is. Dropping one would leave a gap unless all
        // following starts were moved. M1862 is the only Retired element with Zero format.
        elements.Include(new cFixLenElement("M1862", "FK22004", 1, eFileElementFormat.Zero, eFileElementDataType.Retired, eFileElementJustification.None, 365, 1));
        elements.Include(new cFixLenElement("M1863", "FK22006", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 366, 2));
        elements.Include(new cFixLenElement("M1864", "FK22007", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 368, 2));
        elements.Include(new cFixLenElement("M1865", "FK22008", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 370, 4));
        elements.Include(new cFixLenElement("M1866", "FK22009", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 374, 2));
        // M1867 is the only element with Left justification.
        elements.Include(new cFixLenElement("M1867", "FK22023", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.Left, 376, 2));
        elements.Include(new cFixLenElement("M1868", "FK22011", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 378, 8));
        elements.Include(new cFixLenElement("M1869", "FK22012", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 386, 1));
        elements.Include(new cFixLenElement("M1870", "FK22013", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 387, 1));
        elements.Include(new cFixLenElement("M1871", "FK22014", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 388, 2));
        elements.Include(new cFixLenElement("M1872", "FK22015", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 390, 1));
        elements.Include(new cFixLenElement("M1873", "FK22016", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 391, 1));
        elements.Include(new cFixLenElement("M1874", "FK22017", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 392, 8));
        elements.Include(new cFixLenElement("M1875", "FK22018", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 400, 4));
        elements.Include(new cFixLenElement("M1876", "FK22020", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 404, 8));
        elements.Include(new cFixLenElement("M1877", "FK22021", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 412, 4));
        // M3060 is zero-filled without justification, unlike the space-filled one-column fields
        // M3061 to M3069 at columns 418–426.
        elements.Include(new cFixLenElement("M3060", "FK22102", 1, eFileElementFormat.Zero, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 416, 2));
        elements.Include(new cFixLenElement("M3061", "FK22105", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 418, 1));
        elements.Include(new cFixLenElement("M3062", "FK22106", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 419, 1));
        elements.Include(new cFixLenElement("M3063", "FK22107", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 420, 1));
        elements.Include(new cFixLenElement("M3064", "FK22108", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 421, 1));
        elements.Include(new cFixLenElement("M3065", "FK22109", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 422, 1));
        elements.Include(new cFixLenElement("M3066", "FK22110", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 423, 1));
        elements.Include(new cFixLenElement("M3067", "FK22111", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 424, 1));
        elements.Include(new cFixLenElement("M3068", "FK22112", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 425, 1));
        elements.Include(new cFixLenElement("M3069", "FK22113", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 426, 1));
        // M3070 and M3071 take 2 columns each at 427 and 429, after the run of one-column fields.
        elements.Include(new cFixLenElement("M3070", "FK22114", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 427, 2));
        elements.Include(new cFixLenElement("M3071", "FK22115", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 429, 2));
        elements.Include(new cFixLenElement("M3072", "", 1, eFileElementFormat.Space, eFileElementDataType.Retired, eFileElementJustification.None, 431, 2));
        // M3073 spans 12 columns, 433–444, and ends just before the first M0863–M0865 group.
        elements.Include(new cFixLenElement("M3073", "FK22117", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 433, 12));
        // M0863, M0864 and M0865 repeat as an 18-column group (8 + 8 + 2). Occurrences 1 to 3 sit
        // here at 445–498, and occurrences 4 to 6 come later at 591–644. The same two identifiers
        // recur in each copy, so the occurrence number is what tells the copies apart.
        elements.Include(new cFixLenElement("M0863", "FK22303", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 445, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 453, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 461, 2));
        // Occurrence 2 starts at 463, 18 columns after occurrence 1 at 445; occurrence 3 starts at
        // 481.
        elements.Include(new cFixLenElement("M0863", "FK22303", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 463, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 471, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 479, 2));
        elements.Include(new cFixLenElement("M0863", "FK22303", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 481, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 489, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 497, 2));
        // M1560 and M1561 are single-column fields at 499 and 500, right after the third
        // occurrence group.
        elements.Include(new cFixLenElement("M1560", "FK20608", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 499, 1));
        elements.Include(new cFixLenElement("M1561", "FK20609", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 500, 1));
        // M1660 and M1661 repeat three times as 10-column pairs (an 8-column date plus 2 columns)
        // at 501, 511 and 521.
        elements.Include(new cFixLenElement("M1660", "FK22503", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 501, 8));
        elements.Include(new cFixLenElement("M1661", "FK22504", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 509, 2));
        elements.Include(new cFixLenElement("M1660", "FK22503", 2, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 511, 8));
        elements.Include(new cFixLenElement("M1661", "FK22504", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 519, 2));
        elements.Include(new cFixLenElement("M1660", "FK22503", 3, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 521, 8));
        elements.Include(new cFixLenElement("M1661", "FK22504", 3, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 529, 2));
        // M0866 and M0867 repeat twice as 5-column pairs at 531 and 536.
        elements.Include(new cFixLenElement("M0866", "FK22403", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 531, 3));
        elements.Include(new cFixLenElement("M0867", "FK22404", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 534, 2));
        elements.Include(new cFixLenElement("M0866", "FK22403", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 536, 3));
        elements.Include(new cFixLenElement("M0867", "FK22404", 2, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 539, 2));
        // M0460 and M0560 take 4 columns each and are followed by a date at 549 and a time at 557,
        // ending at column 560.
        elements.Include(new cFixLenElement("M0460", "FK20606", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 541, 4));
        elements.Include(new cFixLenElement("M0560", "FK20607", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 545, 4));
        elements.Include(new cFixLenElement("M0461", "FK20604", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 549, 8));
        elements.Include(new cFixLenElement("M0462", "FK20605", 1, eFileElementFormat.Space, eFileElementDataType.Time, eFileElementJustification.None, 557, 4));
        // M3074, M3075 and M3078 are 2-column fields at 561, 563 and 565.
        elements.Include(new cFixLenElement("M3074", "FK22104", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 561, 2));
        elements.Include(new cFixLenElement("M3075", "FK22103", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 563, 2));
        elements.Include(new cFixLenElement("M3078", "FK22005", 1, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 565, 2));
        elements.Include(new cFixLenElement("M3079", "FK21908", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 567, 8));
        // The code M3070 also appears at column 427 as a 2-column AlphaNumeric element with a
        // different key. Here it is an 8-column Date, and both entries use occurrence 1, so the
        // two differ only by key, type and position.
        elements.Include(new cFixLenElement("M3070", "FK20709", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 575, 8));
        elements.Include(new cFixLenElement("M1880", "FK22024", 1, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 583, 8));
        // Occurrences 4 to 6 of M0863–M0865 resume at 591, right after M1880 at 583–590, and end
        // at 644.
        elements.Include(new cFixLenElement("M0863", "FK22303", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 591, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 4, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 599, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 4, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 607, 2));
        elements.Include(new cFixLenElement("M0863", "FK22303", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 609, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 5, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 617, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 5, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 625, 2));
        elements.Include(new cFixLenElement("M0863", "FK22303", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 627, 8));
        elements.Include(new cFixLenElement("M0864", "FK22304", 6, eFileElementFormat.Space, eFileElementDataType.Date, eFileElementJustification.None, 635, 8));
        elements.Include(new cFixLenElement("M0865", "FK22305", 6, eFileElementFormat.Space, eFileElementDataType.AlphaNumeric, eFileElementJustification.None, 643, 2));
        // The filler takes the remaining 356 columns, 645 through 1000, so the element widths add
        // up to 1000.
        elements.Include(new cFixLenElement("Fillr", "FK20010", 1, eFileElementFormat.Space, eFileElementDataType.Alpha, eFileElementJustification.None, 645, 356));
        return elements;
    }

    private static string Execute2015(IFileSettings fileSettings)
    {
        System.Text.StringBuilder fileName = new();
        // The parts are joined with no separators. For example, year "2016", period "03",
        // institution display "12345" and sequence "007" give "MBHA20160312345007.txt", so the
        // name's length follows the lengths of these settings.
        fileName.Append("MBHA");
        fileName.Append(fileSettings[eFileSetting.BatchYear]);
        fileName.Append(fileSettings[eFileSetting.BatchPeriod]);
        fileName.Append(fileSettings[eFileSetting.InstitutionDisplay]);
        // SequenceNumber must already be in the settings; the cFileSubmitMADE_SDS constructor
        // stores it before it calls Execute.
        fileName.Append(fileSettings[eFileSetting.SequenceNumber]);
        fileName.Append(".txt");
        return fileName.ToString();
    }
}
