/*
 * Read-only settings that name where a lookup reads from: the lookup, region, hospital and
 * interchange tables, and the columns for keys, user and validate codes, descriptions, notes,
 * validity bounds and output. It also carries an extra select string, a refresh type and a record
 * ID.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFieldLookUpLayout
    {
        long RecordID { get; }
        eLookUpRefreshType RefreshLookUp { get; }

        string LookUpTableName { get; }
        string RegionTableName { get; }
        string HospitalTableName { get; }
        string InterchangeTableName { get; }
        string SelectKeyColumn { get; }
        string InterchangeColumn { get; }
        string RecordKeyColumn { get; }
        string FilterLinkColumn { get; }
        string UserCodeColumn { get; }
        string UserDescriptionColumn { get; }
        string ValidateCodeColumn { get; }
        string ValidateDescriptionColumn { get; }
        string LookUpNoteColumn { get; }
        string ValidFromColumn { get; }
        string ValidToColumn { get; }
        string InterfaceOutColumn { get; }
        string ExtraSelect { get; }

        /// <summary>
        /// These three list members form a separate group: a list table with its own record key and
        /// filter link columns.
        /// </summary>
        string ListTableName { get; }
        string ListRecordKeyColumn { get; }
        string ListFilterLinkColumn { get; }
    }
}
