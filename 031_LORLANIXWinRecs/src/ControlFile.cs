/*
 * Turns a set of IField definitions into editable per-field control settings for one user and
 * module, and saves them as a whole. The cControlFileFields constructor builds one
 * cControlFileField per field, keyed by FieldKey, and gives each a ListOrder from its GroupID plus
 * a running counter. Each field copies its detail values and keeps a separate Initial copy of the
 * user-editable settings. The Keep methods write a new value only when it differs and report
 * whether they did. Enumeration yields fields ordered by ListOrder, search order or record-info
 * order, and Save passes the whole collection to cSaveControlFile.Execute.
 */
using System;
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.WinRecs
{
    public class cControlFileField
    {
        /// <summary>
        /// Every value is read from field.FieldDetail except GroupOrder and SortOrder, which start
        /// at zero, and ListOrder, which stays at its default until the owning collection sets it.
        /// </summary>
        internal cControlFileField(IField field)
        {
            FieldID = field.FieldDetail.FieldID;
            FieldKey = field.FieldDetail.FieldKey;
            MultipleIndex = field.FieldDetail.MultipleIndex;

            GroupType = field.FieldDetail.GroupType;

            // Worked out once here and never recomputed, because MaintenanceDataType has a private
            // setter.
            MaintenanceDataType = GetMaintenanceDataType(field.FieldDetail.MainDataType, field.FieldDetail.FieldDataType);

            // Besides the lookup columns, this also stores the IField itself in the Field
            // property.
            SetUpLookUpInformation(field);

            AccessLevel = field.FieldDetail.AccessLevel;
            GroupID = field.FieldDetail.GroupID;
            UserHeader = field.FieldDetail.UserHeader;
            UserNote = field.FieldDetail.UserNote;

            OriginalFieldStatus = field.FieldDetail.OriginalFieldStatus;
            OriginalFieldEnabled = field.FieldDetail.OriginalFieldEnabled;

            FieldVisible = field.FieldDetail.FieldVisible;

            DefaultValue = field.FieldDetail.DefaultValue;

            SearchField = field.FieldDetail.SearchField;
            RecordInfoField = field.FieldDetail.RecordInfoField;

            GroupOrder = 0;
            SortOrder = 0;

            TableName = field.FieldDetail.TableName;
            ColumnName = field.FieldDetail.ColumnName;

            // Taken from the same source values as the editable properties, so both sets start
            // equal. The Keep methods never touch these, so comparing the two sets shows what has
            // changed since construction.
            InitialUserHeader = field.FieldDetail.UserHeader;
            InitialFieldStatus = field.FieldDetail.OriginalFieldStatus;
            InitialFieldEnabled = field.FieldDetail.OriginalFieldEnabled;
            InitialFieldVisible = field.FieldDetail.FieldVisible;
            InitialDefaultValue = field.FieldDetail.DefaultValue;
        }

        /// <summary>
        /// Unchanged input is a no-op that returns false. For example, with GroupOrder 3, passing 3
        /// returns false, while passing 5 stores 5 and returns true. The four Keep methods that
        /// follow use the same pattern.
        /// </summary>
        public bool KeepGroupOrder(int groupOrder)
        {
            if (GroupOrder == groupOrder)
                return false;

            GroupOrder = groupOrder;
            return true;
        }

        public bool KeepListOrder(int listOrder)
        {
            if (ListOrder == listOrder)
                return false;

            ListOrder = listOrder;
            return true;
        }

        public bool KeepSortOrder(int sortOrder)
        {
            if (SortOrder == sortOrder)
                return false;

            SortOrder = sortOrder;
            return true;
        }

        public bool KeepSearchField(int searchField)
        {
            if (SearchField == searchField)
                return false;

            SearchField = searchField;
            return true;
        }

        public bool KeepRecordInfoField(int recordInfoField)
        {
            if (RecordInfoField == recordInfoField)
                return false;

            RecordInfoField = recordInfoField;
            return true;
        }

        /// <summary>
        /// Each of the five values is compared and assigned independently, so every differing value
        /// is written and none is skipped after the first change. The string comparison is by
        /// value, so null and "" count as different.
        /// </summary>
        public bool KeepFieldSettings(string userHeader,
                                      eFieldStatus originalFieldStatus,
                                      eFieldEnabled originalFieldEnabled,
                                      eFieldVisible fieldVisible,
                                      string defaultValue)
        {
            bool changed = false;

            if (UserHeader != userHeader)
            {
                UserHeader = userHeader;
                changed = true;
            }

            if (OriginalFieldStatus != originalFieldStatus)
            {
                OriginalFieldStatus = originalFieldStatus;
                changed = true;
            }

            if (OriginalFieldEnabled != originalFieldEnabled)
            {
                OriginalFieldEnabled = originalFieldEnabled;
                changed = true;
            }

            if (FieldVisible != fieldVisible)
            {
                FieldVisible = fieldVisible;
                changed = true;
            }

            if (DefaultValue != defaultValue)
            {
                DefaultValue = defaultValue;
                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// Non-lookup fields get empty strings, not nulls, in all six lookup properties. For LookUp
        /// fields, FieldLookUp and its FieldLookUpLayout must be non-null, because they are
        /// dereferenced here.
        /// </summary>
        private void SetUpLookUpInformation(IField field)
        {
            Field = field;
            
            string lookUpTableName = "";
            string lookUpID = "";
            string lookUpColumnSelectKey = "";
            string lookUpColumnSystem = "";
            string lookUpColumnDisplay = "";
            string lookUpColumnDescription = "";

            if (field.FieldDetail.MainDataType == eMainDataType.LookUp)
            {
                lookUpTableName = field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName;
                // LookUpID is stored as its string form, so callers compare it as text.
                lookUpID = field.FieldDetail.LookUpID.ToString();

                lookUpColumnSelectKey = field.FieldDetail.FieldLookUp.FieldLookUpLayout.SelectKeyColumn;
                lookUpColumnSystem = field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn;
                lookUpColumnDisplay = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
                lookUpColumnDescription = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn;
            }

            LookUpTableName = lookUpTableName;
            LookUpID = lookUpID;

            LookUpColumnSelectKey = lookUpColumnSelectKey;
            LookUpColumnSystem = lookUpColumnSystem;
            LookUpColumnDisplay = lookUpColumnDisplay;
            LookUpColumnDescription = lookUpColumnDescription;
        }

        /// <summary>
        /// The field data type matters only for lookups: a StandardList or Table lookup becomes a
        /// combo input, and any other lookup becomes a look-up input. Main data types not listed
        /// here map to None.
        /// </summary>
        private eMaintenanceInputDataType GetMaintenanceDataType(eMainDataType mainDataType, eFieldDataType fieldDataType)
        {
            switch (mainDataType)
            {
                case eMainDataType.Number:
                    return eMaintenanceInputDataType.Numeric;
                case eMainDataType.String:
                    return eMaintenanceInputDataType.String;
                case eMainDataType.Date:
                    return eMaintenanceInputDataType.Date;
                case eMainDataType.Time:
                    return eMaintenanceInputDataType.Time;
                case eMainDataType.LookUp:
                    if (fieldDataType == eFieldDataType.StandardList || fieldDataType == eFieldDataType.Table)
                        return eMaintenanceInputDataType.ComboSystem;
                    return eMaintenanceInputDataType.LookSystem;
                default:
                    return eMaintenanceInputDataType.None;
            }
        }

        /// <summary>
        /// Returns the user header, so list controls show that text, and the result is null when
        /// UserHeader is null.
        /// </summary>
        public override string ToString()
        {
            return UserHeader;
        }

        public IField Field { get; private set; }
        public int FieldID { get; private set; }
        public string FieldKey { get; private set; }
        public int MultipleIndex { get; private set; }

        public eGroupType GroupType { get; private set; }
        public eMaintenanceInputDataType MaintenanceDataType { get; private set; }
        public string LookUpTableName { get; set; }
        public string LookUpID { get; set; }

        public string LookUpColumnSelectKey { get; set; }
        public string LookUpColumnSystem { get; set; }
        public string LookUpColumnDisplay { get; set; }
        public string LookUpColumnDescription { get; set; }

        public eAccessLevel AccessLevel { get; private set; }
        public int GroupID { get; set; }
        public string UserHeader { get; set; }
        public string UserNote { get; set; }

        public eFieldStatus OriginalFieldStatus { get; set; }
        public eFieldEnabled OriginalFieldEnabled { get; set; }

        public eFieldVisible FieldVisible { get; set; }

        public string DefaultValue { get; set; }

        public int SearchField { get; set; }
        public int RecordInfoField { get; set; }
        public int ListOrder { get; set; }
        public int GroupOrder { get; set; }
        public int SortOrder { get; set; }

        public string TableName { get; set; }
        public string ColumnName { get; set; }

        public string InitialUserHeader { get; set; }
        public eFieldStatus InitialFieldStatus { get; set; }
        public eFieldEnabled InitialFieldEnabled { get; set; }
        public eFieldVisible InitialFieldVisible { get; set; }
        public string InitialDefaultValue { get; set; }
    }

    /// <summary>
    /// Holds the control-file settings for one user and module, builds them once at construction,
    /// and tracks an edit state and an IsUpdated flag.
    /// </summary>
    public class cControlFileFields: IEnumerable<cControlFileField>
    {
        /// <summary>
        /// Keyed by FieldKey, so two fields that share a key make Fill throw from Dictionary.Add.
        /// </summary>
        Dictionary<string, cControlFileField> fieldObjects;

        /// <summary>
        /// Fill runs last, so that Fields and the other properties are already set when the fields
        /// are built.
        /// </summary>
        public cControlFileFields(long userID, eModuleID moduleID, IFields fields, long who)
        {
            UserID = userID;
            ModuleID = moduleID;
            Fields = fields;
            RecordState = eMaintRecordState.Edit;
            IsUpdated = false;
            Who = who;

            fieldObjects = new Dictionary<string, cControlFileField>();

            Fill();
        }

        public long UserID { get; private set; }
        /// <summary>
        /// Used only to pass to cSaveControlFile.Execute in Save.
        /// </summary>
        private long Who { get; set; }
        private IFields Fields { get; set; }

        private void Fill()
        {
            // The counter runs across all fields, not per group. With GroupIDs 10, 10 and 20 in
            // that order, ListOrder becomes 11, 12 and 23. A small GroupID late in the list can
            // still interleave with others: GroupID 0 at position 15 gives 15, which is ahead of
            // GroupID 10 at position 7, which gives 17.
            int listOrder = 1;

            foreach (IField field in Fields)
            {
                cControlFileField controlFileField = new cControlFileField(field);
                controlFileField.ListOrder = field.FieldDetail.GroupID + listOrder;
                listOrder++;

                fieldObjects.Add(controlFileField.FieldKey, controlFileField);
            }

            // Building the collection does not count as a change.
            IsUpdated = false;
        }

        public eModuleID ModuleID { get; private set; }

        public eMaintRecordState RecordState { get; set; }
        public bool IsUpdated { get; set; }

        /// <summary>
        /// An unknown key returns null rather than throwing, while a null key still throws from
        /// ContainsKey.
        /// </summary>
        public cControlFileField this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                    return fieldObjects[key];
                else
                    return null;
            }
        }

        /// <summary>
        /// The sort runs each time the collection is enumerated, so it reflects the current
        /// ListOrder values. OrderBy is stable, so equal ListOrder values keep dictionary order.
        /// </summary>
        public IEnumerator<cControlFileField> GetEnumerator()
        {
            var keys = from key in fieldObjects
                       orderby key.Value.ListOrder
                       select key;

            foreach (var key in keys)
                yield return (key.Value);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns all fields, including those whose SearchField is zero, in ascending SearchField
        /// order. The results are non-generic, so callers must cast them to cControlFileField.
        /// </summary>
        public System.Collections.IEnumerable SearchFieldList()
        {
            var field = from key in fieldObjects
                        orderby key.Value.SearchField
                        select key;

            foreach (var key in field)
                yield return (key.Value);
        }

        /// <summary>
        /// Works like SearchFieldList but sorts by RecordInfoField, and it also includes every
        /// field.
        /// </summary>
        public System.Collections.IEnumerable RecordInformationFieldList()
        {
            var field = from key in fieldObjects
                        orderby key.Value.RecordInfoField
                        select key;

            foreach (var key in field)
                yield return (key.Value);
        }

        /// <summary>
        /// IsUpdated is cleared only after Execute returns, so it stays set if the save throws.
        /// </summary>
        public void Save()
        {
            cSaveControlFile.Execute(UserID, ModuleID, this, Who);
            IsUpdated = false;
        }
    }
}
