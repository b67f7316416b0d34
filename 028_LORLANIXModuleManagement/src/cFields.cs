/*
 * Holds every field of a module element, keyed by FieldKey, and keeps several derived views in
 * step: multiple groups, groups, table groups, table names and the fields that take admit or
 * discharge date and time defaults. The constructor builds the empty views, passes itself to
 * cFieldsFiller.Execute, and only then builds the search and record-info lists from the key
 * dictionary. It also keeps six suspend levels, which callers change through setters that apply
 * CheckSuspendLevel. Occurrence-count events from the groups are raised again as UpdateGroupCount,
 * and delete-occurrence events are recorded in FieldDeleteOccurrences.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    public class cFields : IFields
    {
        /// <summary>
        /// Lookup by FieldKey used by the indexer and the searches; values holds the same fields in
        /// the order Include added them and backs enumeration.
        /// </summary>
        private Dictionary<string, IField> fieldObjects;
        private List<IField> values;
        private eSuspendLevel suspendFill;
        private eSuspendLevel suspendStateChecks;
        private eSuspendLevel suspendStateDisableClear;
        private eSuspendLevel suspendEditChecks;
        private eSuspendLevel suspendLookUpEditChecks;
        private eSuspendLevel suspendFunctionChecks;
        private bool disposed;

        public cFields(long userID,
                       ICoreControlDetail coreControlDetail,
                       IModuleElement moduleElement,
                       IModuleDataAccess moduleDataAccess,
                       IFieldEvents fieldEvents,
                       IMessages messages,
                       IRuleSetFactory ruleSetFactory)
        {
            CoreControlDetail = coreControlDetail;
            ModuleElement = moduleElement;
            ModuleDataAccess = moduleDataAccess;
            FieldMultipleGroups = new cFieldMultipleGroups(this);
            FieldGroups = new cFieldGroups(this);
            FieldTableGroups = new cFieldTableGroups(this);
            FieldTableList = new cFieldTableList();
            FieldDefaultDateAdmit = new cFieldDefaultDateAdmit();
            FieldDefaultDateDisch = new cFieldDefaultDateDisch();
            FieldDefaultTimeAdmit = new cFieldDefaultTimeAdmit();
            FieldDefaultTimeDisch = new cFieldDefaultTimeDisch();
            FieldDeleteOccurrences = new cFieldDeleteOccurrences();
            fieldObjects = new Dictionary<string, IField>();
            values = new List<IField>();
            // Reads the field disable behaviour from the profile as an eDisableClearValue, with
            // eDisableClearValue.Always passed as the default argument.
            DisableClearValue = Common.cCommonMethods.ParseEnum<eDisableClearValue>(CoreControlDetail.Profile.GetProfileElement(eProfileElement.FieldDisableBehaviour), eDisableClearValue.Always);
            // CheckSuspendLevel returns Off for a pending Off whatever the current level is, so
            // these setters start the checked levels at Off.
            SuspendFill = eSuspendLevel.Off;
            SuspendStateChecks = eSuspendLevel.Off;
            SuspendStateDisableClear = eSuspendLevel.Off;
            SuspendEditChecks = eSuspendLevel.Off;
            SuspendLookUpEditChecks = eSuspendLevel.Off;
            SuspendFunctionChecks = eSuspendLevel.Off;
            cFieldsFiller.Execute(userID,
                                  CoreControlDetail,
                                  ModuleElement,
                                  ModuleDataAccess,
                                  this,
                                  fieldEvents,
                                  messages,
                                  ruleSetFactory);
            // Built after the filler so they see the fields it added; the search list copies the
            // dictionary at this point, so fields included later are not in it.
            FieldSearchList = new cFieldSearchList(fieldObjects);
            FieldRecordInfoList = new cFieldRecordInfoList(fieldObjects);
            // Both group collections feed the same three handlers, so count changes and occurrence
            // deletions from either one reach UpdateGroupCount and FieldDeleteOccurrences.
            FieldGroups.OccurrenceCountChanged += FieldGroups_OccurrenceCountChanged;
            FieldGroups.DeleteOccurenceInclude += FieldGroups_DeleteOccurenceInclude;
            FieldGroups.DeleteOccurenceRemove += FieldGroups_DeleteOccurenceRemove;
            FieldMultipleGroups.OccurrenceCountChanged += FieldGroups_OccurrenceCountChanged;
            FieldMultipleGroups.DeleteOccurenceInclude += FieldGroups_DeleteOccurenceInclude;
            FieldMultipleGroups.DeleteOccurenceRemove += FieldGroups_DeleteOccurenceRemove;
        }

        ~cFields()
        {
            Dispose(false);
        }

        private ICoreControlDetail CoreControlDetail { get; set; }

        private IModuleElement ModuleElement { get; set; }

        private IModuleDataAccess ModuleDataAccess { get; set; }

        private cFieldMultipleGroups FieldMultipleGroups { get; set; }

        private cFieldGroups FieldGroups { get; set; }

        private cFieldTableGroups FieldTableGroups { get; set; }

        private cFieldDefaultDateAdmit FieldDefaultDateAdmit { get; set; }

        private cFieldDefaultDateDisch FieldDefaultDateDisch { get; set; }

        private cFieldDefaultTimeAdmit FieldDefaultTimeAdmit { get; set; }

        private cFieldDefaultTimeDisch FieldDefaultTimeDisch { get; set; }

        /// <summary>
        /// Adds to the key dictionary first, so a duplicate FieldKey throws before any view is
        /// touched; then registers the field with every view and appends it to the ordered list.
        /// </summary>
        internal void Include(IField field)
        {
            fieldObjects.Add(field.FieldDetail.FieldKey, field);
            // field as cField gives null for any IField that is not a cField, and that null is
            // what the three group collections receive.
            FieldMultipleGroups.Include(field as cField);
            FieldGroups.Include(field as cField);
            FieldTableGroups.Include(field as cField);
            (FieldTableList as cFieldTableList).Include(field.FieldDetail.TableName);
            FieldDefaultDateAdmit.Include(field);
            FieldDefaultDateDisch.Include(field);
            FieldDefaultTimeAdmit.Include(field);
            FieldDefaultTimeDisch.Include(field);
            values.Add(field);
        }

        /// <summary>
        /// Combines the current and requested level. Disable stays until Off is requested, and
        /// Module stays when Module is requested again. Otherwise a request for Module or Low gives
        /// Off, and any other request is taken as is. For example, current Off with pending Module
        /// gives Off, current Disable with pending Low gives Disable, and current Module with
        /// pending Low gives Off.
        /// </summary>
        private eSuspendLevel CheckSuspendLevel(eSuspendLevel current, eSuspendLevel pending)
        {
            if(current == eSuspendLevel.Disable && pending != eSuspendLevel.Off)
            {
                return eSuspendLevel.Disable;
            }
            else if(current == eSuspendLevel.Module)
            {
                if (pending == eSuspendLevel.Module ||
                    pending == eSuspendLevel.Module)
                {
                    return eSuspendLevel.Module;
                }
            }
            if (pending == eSuspendLevel.Module || pending == eSuspendLevel.Low)
            {
                return eSuspendLevel.Off;
            }
            return pending;
        }

        /// <summary>
        /// Returns null for an unknown key rather than throwing.
        /// </summary>
        public IField this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                {
                    return fieldObjects[key];
                }
                return null;
            }
        }
        public IFieldDeleteOccurrences FieldDeleteOccurrences { get; private set; }
        
        public IFieldList FieldSearchList { get; private set; }

        public IFieldList FieldRecordInfoList { get; private set; }

        public IFieldTableList FieldTableList { get; private set; }

        public eDisableClearValue DisableClearValue { get; set; }
        
        public eSuspendLevel SuspendFill
        {
            get
            {
                return suspendFill;
            }
            set
            {
                suspendFill = CheckSuspendLevel(suspendFill, value);
            }
        }

        public eSuspendLevel SuspendStateChecks
        {
            get
            {
                return suspendStateChecks;
            }
            set
            {
                suspendStateChecks = CheckSuspendLevel(suspendStateChecks, value);
            }
        }

        public eSuspendLevel SuspendStateDisableClear
        {
            get
            {
                return suspendStateDisableClear;
            }
            set
            {
                // Unlike the other levels, Disable is cleared here only by DisableOff: while it is
                // set, any other request, Off included, leaves it at Disable, and DisableOff
                // always resets to Off.
                if (value == eSuspendLevel.DisableOff)
                {
                    suspendStateDisableClear = eSuspendLevel.Off;
                }
                else if(value == eSuspendLevel.Disable || suspendStateDisableClear == eSuspendLevel.Disable)
                {
                    suspendStateDisableClear = eSuspendLevel.Disable;
                }
                else
                {
                    suspendStateDisableClear = CheckSuspendLevel(suspendStateDisableClear, value);
                }
            }
        }

        public eSuspendLevel SuspendEditChecks
        {
            get
            {
                return suspendEditChecks;
            }
            set
            {
                suspendEditChecks = CheckSuspendLevel(suspendEditChecks, value);
            }
        }

        public eSuspendLevel SuspendLookUpEditChecks
        {
            get
            {
                return suspendLookUpEditChecks;
            }
            set
            {
                suspendLookUpEditChecks = CheckSuspendLevel(suspendLookUpEditChecks, value);
            }
        }

        public eSuspendLevel SuspendFunctionChecks
        {
            get
            {
                return suspendFunctionChecks;
            }
            set
            {
                suspendFunctionChecks = CheckSuspendLevel(suspendFunctionChecks, value);
            }
        }

        /// <summary>
        /// Empties only the lookup and the ordered list; the groups, table list, default lists and
        /// search lists keep what they held.
        /// </summary>
        public void Clear()
        {
            fieldObjects.Clear();
            values.Clear();
        }

        public bool FieldExists(string fieldKey)
        {
            if (fieldObjects.ContainsKey(fieldKey))
            {
                return true;
            }
            return false;
        }

        public IFieldGroup GetFieldGroupMultiple(long multipleIndex)
        {
            return FieldMultipleGroups[multipleIndex];
        }

        public IFieldGroup GetFieldGroup(long groupID)
        {
            // groupID is first tried as a group id; if no group is found, it is read as a field id
            // and the group of field FK<id> is returned. For example, GetFieldGroup(42) with no
            // group 42 but a field FK42 in group 7 returns group 7; with neither, it returns null.
            string fieldKey = "FK" + groupID.ToString();
            IFieldGroup fieldGroup = FieldGroups[groupID];
            if (fieldGroup == null && FieldExists(fieldKey))
            {
                return FieldGroups[this[fieldKey].FieldDetail.GroupID];
            }
            return fieldGroup;
        }

        public IFieldTableGroup GetFieldTableGroup(string table)
        {
            return FieldTableGroups[table];
        }

        /// <summary>
        /// Returns the GroupID of the first field, in dictionary order, whose TableName matches, or
        /// 0 when no field uses the table.
        /// </summary>
        public int GetMultipleGroupIDByTable(string table)
        {
            foreach(KeyValuePair<string,IField> keyValuePair in fieldObjects)
            {
                if(keyValuePair.Value.FieldDetail.TableName == table)
                {
                    return keyValuePair.Value.FieldDetail.GroupID;
                }
            }
            return 0;
        }

        public IField GetFieldByFieldID(int fieldID)
        {
            // Field keys are "FK" followed by the id, so id 15 looks up "FK15"; an absent key
            // gives null through the indexer.
            System.Text.StringBuilder fieldKey = new System.Text.StringBuilder();
            fieldKey.Append("FK");
            fieldKey.Append(fieldID);
            return this[fieldKey.ToString()];
        }

        /// <summary>
        /// Matches UserHeader exactly with ==, so case and spacing must agree; the first match in
        /// dictionary order wins, and no match gives null.
        /// </summary>
        public IField GetFieldByHeader (string header)
        {
            foreach (KeyValuePair<string, IField> keyValuePair in fieldObjects)
            {
                if (keyValuePair.Value.FieldDetail.UserHeader == header)
                {
                    return keyValuePair.Value;
                }
            }
            return null;
        }

        public IField GetGroupHeaderField(long groupID)
        {
            foreach (KeyValuePair<string, IField> keyValuePair in fieldObjects)
            {
                // Only fields whose group type is not NONE count as header fields; the first such
                // field with the given GroupID is returned, or null.
                if(keyValuePair.Value.FieldDetail.GroupType != eGroupType.NONE)
                {
                    if(keyValuePair.Value.FieldDetail.GroupID == groupID)
                    {
                        return keyValuePair.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Applies one level to state, edit, lookup-edit and function checks, each through its own
        /// setter and so against its own current level; the fill and disable-clear levels are left
        /// unchanged.
        /// </summary>
        public void SuspendChecks(eSuspendLevel value)
        {
            CheckSuspendLevel(SuspendEditChecks, value);
            SuspendStateChecks = value;
            SuspendEditChecks = value;
            SuspendLookUpEditChecks = value;
            SuspendFunctionChecks = value;
        }

        public void DefaultDateTimeAdmit(string date, string time)
        {
            // Defaults are applied only when the date or time string is valid, and only to fields
            // whose element 1 System value is empty, so a value already entered is never
            // overwritten.
            if (Common.cCommonMethods.IsDate(date))
            {
                foreach(IField field in FieldDefaultDateAdmit)
                {
                    if(field.FieldElements[1][eFieldValueKey.System].Length == 0)
                    {
                        if(!Common.cCommonMethods.IsDateValidOrUnknown(field.FieldElements[1][eFieldValueKey.System]))
                        {
                            field.FieldElements[1][eFieldValueKey.System] = date;
                        }
                    }
                }
            }
            if (Common.cCommonMethods.IsTime(time))
            {
                foreach (IField field in FieldDefaultTimeAdmit)
                {
                    if (field.FieldElements[1][eFieldValueKey.System].Length == 0)
                    {
                        if (!Common.cCommonMethods.IsTimeUnknown(field.FieldElements[1][eFieldValueKey.System]))
                        {
                            field.FieldElements[1][eFieldValueKey.System] = time;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as DefaultDateTimeAdmit, applied to the discharge date and time lists.
        /// </summary>
        public void DefaultDateTimeDisch(string date, string time)
        {
            if (Common.cCommonMethods.IsDate(date))
            {
                foreach (IField field in FieldDefaultDateDisch)
                {
                    if (field.FieldElements[1][eFieldValueKey.System].Length == 0)
                    {
                        if (!Common.cCommonMethods.IsDateValidOrUnknown(field.FieldElements[1][eFieldValueKey.System]))
                        {
                            field.FieldElements[1][eFieldValueKey.System] = date;
                        }
                    }
                }
            }
            if (Common.cCommonMethods.IsTime(time))
            {
                foreach (IField field in FieldDefaultTimeDisch)
                {
                    if (field.FieldElements[1][eFieldValueKey.System].Length == 0)
                    {
                        if (!Common.cCommonMethods.IsTimeUnknown(field.FieldElements[1][eFieldValueKey.System]))
                        {
                            field.FieldElements[1][eFieldValueKey.System] = time;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The whole scan runs before the first element is yielded, so the result is a snapshot of
        /// the elements marked IsUpdated when enumeration starts; each new enumeration scans again.
        /// </summary>
        public IEnumerable IsUpdateFieldList()
        {
            List<IFieldElement> isUpdateList = new List<IFieldElement>();
            foreach (IField field in fieldObjects.Values)
            {
                foreach(IFieldElement fieldElement in field.FieldElements)
                {
                    if(fieldElement.IsUpdated)
                    {
                        isUpdateList.Add(fieldElement);
                    }
                }
            }
            foreach(IFieldElement isUpdateElement in isUpdateList)
            {
                yield return isUpdateElement;
            }
        }

        /// <summary>
        /// Enumerates in Include order from values, not from the key dictionary.
        /// </summary>
        public IEnumerator<IField> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, every field is disposed, the group collections, delete-occurrence
        /// list, search list and record-info list are disposed and dropped, and FieldTableList is
        /// dropped; the finalizer path only sets the flag, and a later call does nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (fieldObjects != null)
                    {
                        foreach (KeyValuePair<string, IField> keyValuePair in fieldObjects)
                        {
                            keyValuePair.Value.Dispose();
                        }
                        fieldObjects.Clear();
                        fieldObjects = null;
                    }
                    CoreControlDetail = null;
                    ModuleElement = null;
                    if (FieldMultipleGroups != null)
                    {
                        FieldMultipleGroups.Dispose();
                        FieldMultipleGroups = null;
                    }
                    if (FieldGroups != null)
                    {
                        FieldGroups.Dispose();
                        FieldGroups = null;
                    }
                    if (FieldTableGroups != null)
                    {
                        FieldTableGroups.Dispose();
                        FieldTableGroups = null;
                    }
                    if (FieldDeleteOccurrences != null)
                    {
                        FieldDeleteOccurrences.Dispose();
                        FieldDeleteOccurrences = null;
                    }
                    if (FieldSearchList != null)
                    {
                        FieldSearchList.Dispose();
                        FieldSearchList = null;
                    }
                    if (FieldRecordInfoList != null)
                    {
                        FieldRecordInfoList.Dispose();
                        FieldRecordInfoList = null;
                    }
                    if (FieldTableList != null)
                    {
                        FieldTableList = null;
                    }
                }
            }
            disposed = true;
        }
        
        public event UpdateGroupCountEventHandler UpdateGroupCount;

        /// <summary>
        /// Raises UpdateGroupCount only when it has subscribers; with no handlers the count change
        /// goes nowhere.
        /// </summary>
        protected void OnUpdateGroupCount(IField field, int count)
        {
            if (UpdateGroupCount != null)
            {
                UpdateGroupCount(field, count);
            }
        }

        private void FieldGroups_OccurrenceCountChanged(IField field, int count)
        {
            OnUpdateGroupCount(field, count);
        }

        /// <summary>
        /// Records that the given occurrence of the table is to be deleted; the Remove handler
        /// below takes that record back out.
        /// </summary>
        private void FieldGroups_DeleteOccurenceInclude(string tableName, int occurrenceNumber)
        {
            FieldDeleteOccurrences.Include(tableName, occurrenceNumber);
        }

        private void FieldGroups_DeleteOccurenceRemove(string tableName, int occurrenceNumber)
        {
            FieldDeleteOccurrences.Delete(tableName, occurrenceNumber);
        }

    }
}
