/*
 * Collects field-level audit entries for one module record and turns them into database insert
 * commands. Fill sets the record, loads its existing audit history through a stored procedure and
 * clears any pending entries, so it runs before edits are tracked. Change and DeleteOccurrence
 * then add pending cModuleFieldAuditItem entries, each stamped with an increasing SaveSort
 * counter. GetFieldAuditItem reads only from the loaded history, while Commands emits one insert
 * per pending entry in SaveSort order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleFieldAudit : IModuleFieldAudit
    {
        /// <summary>
        /// Starts with no record bound (RecordID 0), no loaded history and an empty pending list;
        /// Fill binds a record.
        /// </summary>
        internal cModuleFieldAudit(long userID, eModuleType moduleType, eModuleID moduleID)
        {
            UserID = userID;
            ModuleType = moduleType;
            ModuleID = moduleID;
            RecordID = 0;
            SaveSort = 0;
            FieldAuditData = null;
            ModuleFieldAuditItems = new List<cModuleFieldAuditItem>();
        }

        ~cModuleFieldAudit()
        {
        }

        #region private
        /// <summary>
        /// Running counter shared by Change and DeleteOccurrence; it orders pending entries for
        /// Commands and restarts at 0 on each Fill.
        /// </summary>
        private int SaveSort { get; set; }
        private DataSet FieldAuditData { get; set; }
        /// <summary>
        /// Pending entries not yet written; Change finds existing entries here by their Key.
        /// </summary>
        private List<cModuleFieldAuditItem> ModuleFieldAuditItems { get; set; }
        /// <summary>
        /// Builds the stored procedure call that reads audit history for the current ModuleType and
        /// RecordID into a result named "FieldAudit".
        /// </summary>
        private ICommand CommandFill()
        {
            int dateFormat = 0;
            cCommand command = new cCommand(eCommandType.StoredProcedure, "[AUD_GetFieldAudit]", "FieldAudit");
            command.Parameters.Include(new cParameter("@ModuleType", ParameterDirection.Input, DbType.Int32, 0, (int)ModuleType));
            command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, RecordID));
            command.Parameters.Include(new cParameter("@DateFormat", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseInteger((double)dateFormat)));
            return command;
        }
        #endregion

        #region IModuleFieldAudit
        public long UserID { get; private set; }
        public eModuleType ModuleType { get; private set; }
        public eModuleID ModuleID { get; private set; }
        public long RecordID { get; private set; }

        public void Fill(long recordID)
        {
            // Initialise
            RecordID = recordID;
            // RecordID is assigned first because CommandFill reads it to build the query.
            FieldAuditData = cDataAccess.GetInstance().RetrieveStatement(CommandFill());
            SaveSort = 0;
            // Pending entries from an earlier record are dropped so they are not written against
            // the new RecordID.
            ModuleFieldAuditItems.Clear();
        }

        public DataView GetFieldAuditItem(int fieldID, int occurrence)
        {
            // Returns null when either number is zero or negative, or when Fill has not loaded any
            // data yet.
            if (fieldID > 0 && occurrence > 0 && FieldAuditData != null)
            {
                DataView itemView = new DataView();
                itemView.AllowDelete = false;
                itemView.AllowEdit = false;
                itemView.AllowNew = false;
                // Reads the first table of the loaded set, the one returned by the stored
                // procedure.
                itemView.Table = FieldAuditData.Tables[0];
                // For example, fieldID 42 and occurrence 2 give the filter "FieldID=42 AND
                // Occurrence=2", and the view lists the newest change first.
                itemView.RowFilter = $"FieldID={fieldID} AND Occurrence={occurrence}";
                itemView.Sort = "DateChanged DESC";
                return itemView;
            }
            return null;
        }

        public void Change(IFieldElement fieldElement)
        {
            // 0 - Original
            // 3 - System
            // 11 - Display

            if (fieldElement != null && fieldElement.FieldDetail.AuditElement == 1)
            {
                // Joins field id and occurrence, e.g. field 42 at occurrence 2 gives "42_2", so
                // each occurrence of a field is tracked separately.
                string key = $"{fieldElement.FieldDetail.FieldID}_{fieldElement.OccurrenceNumber}";
                // Check if values are the same !
                if (fieldElement[eFieldValueKey.Original] == fieldElement[eFieldValueKey.System])
                {
                    // An edit back to the original value cancels any pending entry for that key,
                    // so no row is written for it.
                    ModuleFieldAuditItems.RemoveAll(i => i.Key == key);
                    return;
                }
                // Original value
                // Repeat edits to the same field and occurrence update the existing item in place,
                // so only one row is written, with the first original value and the latest new
                // value.
                cModuleFieldAuditItem item = GetItem(key);
                if (item != null)
                {
                    item.NewSystem = fieldElement[eFieldValueKey.System];
                    item.NewValue = fieldElement[eFieldValueKey.Display];
                    return;
                }
                // The counter advances only for a new key, so an entry updated in place keeps the
                // position of its first edit.
                SaveSort++;
                item = new cModuleFieldAuditItem(key, SaveSort, ModuleType, ModuleID, RecordID, UserID, fieldElement);
                // The new entry is kept only when CheckAudit finds a non-empty old or new value.
                if (item.CheckAudit())
                {
                    ModuleFieldAuditItems.Add(item);
                }
            }
        }

        public void DeleteOccurrence(IFieldGroup fieldGroup, int occurrence)
        {
            // First pass marks each audited element at the deleted occurrence with "[DELETE]" as
            // both new system and display value.
            foreach (IField field in fieldGroup)
            {
                if ((field.FieldDetail.FieldDataType != eFieldDataType.Date) && (field.FieldDetail.FieldDataType != eFieldDataType.Date))
                {
                    IFieldElement fieldElement = field.FieldElements[occurrence];
                    if (fieldElement != null && fieldElement.FieldDetail.AuditElement == 1)
                    {
                        // Uses the field's FieldKey rather than the id_occurrence key built in
                        // Change, so GetItem in Change does not match these entries.
                        string key = fieldElement.FieldDetail.FieldKey;
                        SaveSort++;
                        cModuleFieldAuditItem item = new cModuleFieldAuditItem(key, SaveSort, ModuleType, ModuleID, RecordID, UserID, fieldElement);
                        item.NewSystem = "[DELETE]";
                        item.NewValue = "[DELETE]";
                        // A deletion is recorded only when the element had an original value; an
                        // element that never held a saved value produces no row.
                        if (item.CheckOriginalValue())
                        {
                            ModuleFieldAuditItems.Add(item);
                        }
                    }
                }
            }
            // With more than one occurrence, a second pass records the element at each field's
            // Count position as "[MOVE (DELETE)]".
            if (fieldGroup.GetOccurrenceCount() > 1)
            {
                foreach (IField field in fieldGroup)
                {
                    if ((field.FieldDetail.FieldDataType != eFieldDataType.Date) && (field.FieldDetail.FieldDataType != eFieldDataType.Date))
                    {
                        IFieldElement fieldElement = field.FieldElements[field.FieldElements.Count];
                        if (fieldElement != null && fieldElement.FieldDetail.AuditElement == 1)
                        {
                            string key = fieldElement.FieldDetail.FieldKey;
                            SaveSort++;
                            cModuleFieldAuditItem item = new cModuleFieldAuditItem(key, SaveSort, ModuleType, ModuleID, RecordID, UserID, fieldElement);
                            item.NewSystem = "[MOVE (DELETE)]";
                            item.NewValue = "[MOVE (DELETE)]";
                            if (item.CheckOriginalValue())
                            {
                                ModuleFieldAuditItems.Add(item);
                            }
                        }
                    }
                }
            }
        }

        public ICommands Commands(eModuleOwner moduleOwner)
        {
            cCommands commands = new cCommands();
            // Sorting by SaveSort makes the inserts follow the order in which each change was
            // first recorded.
            foreach (cModuleFieldAuditItem item in ModuleFieldAuditItems.OrderBy(s => s.SaveSort).ToList())
            {
                commands.Include(item.Command(moduleOwner));
            }
            return commands;
        }
        #endregion

        #region Support methods
        /// <summary>
        /// Linear search by Key; returns the first match, or null when no pending entry has that
        /// key.
        /// </summary>
        private cModuleFieldAuditItem GetItem(string key)
        {
            foreach (cModuleFieldAuditItem item in ModuleFieldAuditItems)
            {
                if (item.Key == key)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion
    }
}
