/*
 * Holds a lookup entry's record ID, description and module type. Only the constructors set these
 * values, and the two-argument constructor sets the module type to Any.
 */
namespace LORLANIX.WinRecs;

using ClassInterfaces;

public class cLookUpTable_AQ
{
    public cLookUpTable_AQ(long recordID, string description)
    {
        RecordID = recordID;
        Description = description;
        ModuleType = eModuleType.Any;
    }

    public cLookUpTable_AQ(long recordID, string description, eModuleType moduleType)
    {
        RecordID = recordID;
        Description = description;
        ModuleType = moduleType;
    }

    public long RecordID { get; private set; }

    public string Description { get; private set; }

    public eModuleType ModuleType { get; private set; }
}
