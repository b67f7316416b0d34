/*
 * Immutable description of one lookup source: the tables and column names that the lookup classes
 * use to build their queries, each set once by the constructor and exposed through read-only
 * properties.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public class cFieldLookUpLayout : IFieldLookUpLayout
    {
        /// <summary>
        /// Arguments are stored unchanged and unchecked, so null or empty names pass straight into
        /// the where clauses built from them. Note that selectColumn is stored as SelectKeyColumn.
        /// </summary>
        public cFieldLookUpLayout(long recordID, eLookUpRefreshType refreshLookUp, string lookUpTableName,
             string regionTableName, string hospitalTableName, string interchangeTableName, 
             string selectColumn, string interchangeColumn, 
             string recordKeyColumn, string filterLinkColumn, 
             string userCodeColumn, string userDescriptionColumn, 
             string validateCodeColumn, string validateDescriptionColumn,
             string lookUpNoteColumn, string validFromColumn, string validToColumn, string interfaceOutColumn,
             string extraSelect, string listTableName, string listRecordKeyColumn, string listFilterLinkColumn)
        {
            this.RecordID = recordID;
            this.RefreshLookUp = refreshLookUp;
            this.LookUpTableName = lookUpTableName;
            this.RegionTableName = regionTableName;
            this.HospitalTableName = hospitalTableName;
            this.InterchangeTableName = interchangeTableName;
            this.SelectKeyColumn = selectColumn;
            this.InterchangeColumn = interchangeColumn;
            this.RecordKeyColumn = recordKeyColumn;
            this.FilterLinkColumn = filterLinkColumn;
            this.UserCodeColumn = userCodeColumn;
            this.UserDescriptionColumn = userDescriptionColumn;
            this.ValidateCodeColumn = validateCodeColumn;
            this.ValidateDescriptionColumn = validateDescriptionColumn;
            this.LookUpNoteColumn = lookUpNoteColumn;
            this.ValidFromColumn = validFromColumn;
            this.ValidToColumn = validToColumn;
            this.InterfaceOutColumn = interfaceOutColumn;
            this.ExtraSelect = extraSelect;
            this.ListTableName = listTableName;
            this.ListRecordKeyColumn = listRecordKeyColumn;
            this.ListFilterLinkColumn = listFilterLinkColumn;
        }

        /// <summary>
        /// Key under which cFieldLookUpLayouts stores this layout; a second layout with the same
        /// RecordID is not added there.
        /// </summary>
        public long RecordID {get; private set;}
        public eLookUpRefreshType RefreshLookUp { get; private set; }
        public String LookUpTableName { get; private set; }
        public String RegionTableName { get; private set; }
        public String HospitalTableName { get; private set; }
        public String InterchangeTableName { get; private set; }
        public String SelectKeyColumn { get; private set; }
        public String InterchangeColumn { get; private set; }
        /// <summary>
        /// Compared by equality, qualified with "l.", in the intervention lookup's Fill.
        /// </summary>
        public String RecordKeyColumn { get; private set; }
        public String FilterLinkColumn { get; private set; }
        /// <summary>
        /// Matched by the first search stage, and copied into Input and Display by the intervention
        /// lookup's Fill.
        /// </summary>
        public String UserCodeColumn { get; private set; }
        public String UserDescriptionColumn { get; private set; }
        /// <summary>
        /// Used for exact validation lookups and for the second search stage, and in the postal
        /// code lookup for prefix matching.
        /// </summary>
        public String ValidateCodeColumn { get; private set; }
        public String ValidateDescriptionColumn { get; private set; }
        public String LookUpNoteColumn { get; private set; }
        /// <summary>
        /// ValidFromColumn and ValidToColumn bound the search date inclusively in each lookup's
        /// FilterCriteria.
        /// </summary>
        public String ValidFromColumn { get; private set; }
        public String ValidToColumn { get; private set; }
        public String InterfaceOutColumn { get; private set; }
        public String ExtraSelect { get; private set; }
        public String ListTableName { get; private set; }
        public String ListRecordKeyColumn { get; private set; }
        public String ListFilterLinkColumn { get; private set; }
    }
}
