namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Command-line switches of the WinRecs components that are started with a data source (the edit-engine window's
/// cCommandLineParserEE); each member's StringValue holds its switch letter, as in the report programs' copies.
/// </summary>
public enum eCommandLineParams
{
    [StringValue("Z")] DATA_SOURCE = 0,
    [StringValue("A")] APP = 1,
    [StringValue("S")] SERVER = 2,
    [StringValue("D")] DB_NAME = 3,
    [StringValue("U")] USER_NAME = 4,
    [StringValue("P")] PASSWORD = 5,
    [StringValue("V")] VERSION = 6,
    [StringValue("I")] IFILE = 7,
    [StringValue("O")] OFILE = 8,
}
