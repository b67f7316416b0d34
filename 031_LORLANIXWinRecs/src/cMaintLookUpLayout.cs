/*
 * Holds the settings for one lookup record: its ID, its refresh type, and the names of the tables
 * and columns given for codes, descriptions, validation values, notes and validity dates. The
 * class has no behaviour. Its primary constructor's eighteen arguments are copied into properties
 * of the same names. Every setter is private and nothing in the class writes them again, so the
 * values stay fixed once the object is built.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

public class cMaintLookUpLayout(long recordID, eLookUpRefreshType refreshLookUp, string lookUpTableName, string regionTableName, string hospitalTableName,
    string interchangeTableName, string recordKeyColumn, string filterLinkColumn, string userCodeColumn, string userDescriptionColumn, string validateCodeColumn,
    string validateDescriptionColumn, string lookUpNoteColumn, string validFromColumn, string validToColumn, string listTableName,
    string listRecordKeyColumn, string listFilterLinkColumn)
{
    public long RecordID { get; private set; } = recordID;
    public eLookUpRefreshType RefreshLookUp { get; private set; } = refreshLookUp;
    public string LookUpTableName { get; private set; } = lookUpTableName;
    public string RegionTableName { get; private set; } = regionTableName;
    public string HospitalTableName { get; private set; } = hospitalTableName;
    public string InterchangeTableName { get; private set; } = interchangeTableName;
    public string RecordKeyColumn { get; private set; } = recordKeyColumn;
    public string FilterLinkColumn { get; private set; } = filterLinkColumn;
    public string UserCodeColumn { get; private set; } = userCodeColumn;
    public string UserDescriptionColumn { get; private set; } = userDescriptionColumn;
    public string ValidateCodeColumn { get; private set; } = validateCodeColumn;
    public string ValidateDescriptionColumn { get; private set; } = validateDescriptionColumn;
    public string LookUpNoteColumn { get; private set; } = lookUpNoteColumn;
    public string ValidFromColumn { get; private set; } = validFromColumn;
    public string ValidToColumn { get; private set; } = validToColumn;
    /// <summary>
    /// The List* properties name a second table with its own key and filter-link columns, separate
    /// from RecordKeyColumn and FilterLinkColumn above.
    /// </summary>
    public string ListTableName { get; private set; } = listTableName;
    public string ListRecordKeyColumn { get; private set; } = listRecordKeyColumn;
    public string ListFilterLinkColumn { get; private set; } = listFilterLinkColumn;
}
