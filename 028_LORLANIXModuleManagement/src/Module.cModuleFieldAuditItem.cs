/*
 * Holds one pending field audit entry and builds the statement that stores it. The constructor
 * copies the element's identity and its original and current system and display values, after
 * which the owning collection may overwrite NewSystem and NewValue. CheckAudit and
 * CheckOriginalValue decide whether the entry is worth keeping, choosing between an integer test
 * and a blank-text test by data type. Command writes the entry into AUD_FieldAudit through a
 * parameterised insert.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cModuleFieldAuditItem
    {
        // Constructor
        internal cModuleFieldAuditItem(string key, int sort, eModuleType moduleType, eModuleID moduleID, long recordID, long userID, IFieldElement fieldElement)
        {
            Key = key;
            SaveSort = sort;
            ModuleType = moduleType;
            ModuleID = moduleID;
            RecordID = recordID;
            UserID = userID;
            FieldID = fieldElement.FieldDetail.FieldID;
            MainDataType = fieldElement.FieldDetail.MainDataType;
            FieldDataType = fieldElement.FieldDetail.FieldDataType;
            OccurrenceNumber = fieldElement.OccurrenceNumber;
            OldSystem = fieldElement.OriginalValue;
            OldValue = fieldElement.OriginalDisplay;
            NewSystem = fieldElement.SystemValue;
            NewValue = fieldElement.DisplayValue;
        }

        #region Properties
        public string Key { get; private set; }
        public int SaveSort { get; private set; }
        /// <summary>
        /// Settable so repeat edits and deletions can replace the new values after construction.
        /// </summary>
        public string NewSystem { get; set; }
        public string NewValue { get; set; }
        private eModuleType ModuleType { get; set; }
        private eModuleID ModuleID { get; set; }
        private long RecordID { get; set; }
        private long UserID { get; set; }
        private int FieldID { get; set; }
        private eMainDataType MainDataType { get; set; }
        private eFieldDataType FieldDataType { get; set; }
        private int OccurrenceNumber { get; set; }
        private string OldSystem { get; set; }
        private string OldValue { get; set; }
        #endregion
        #region private
        /// <summary>
        /// True when the original system value contains non-whitespace text.
        /// </summary>
        private bool CheckOriginalText()
        {
            if ((OldSystem == null) || OldSystem.Trim().Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the original system value is present and does not parse to zero.
        /// </summary>
        private bool CheckOriginaltNumber()
        {
            if (OldSystem == null || cCommonMethods.ParseInteger(OldSystem) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The entry is dropped only when both old and new system values are null or blank; e.g.
        /// old "" and new "  " gives false.
        /// </summary>
        private bool CheckAuditText()
        {
            if (!CheckOriginalText())
            {
                if ((NewSystem == null) || (NewSystem.Trim().Length == 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same rule as CheckAuditText with zero in place of blank: false only when neither the old
        /// nor the new value parses to a non-zero integer.
        /// </summary>
        private bool CheckAuditNumber()
        {
            if (!CheckOriginaltNumber())
            {
                if ((NewSystem == null) || (cCommonMethods.ParseInteger(NewSystem) == 0))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region internal
        /// <summary>
        /// Date fields always take the text test, whatever their main data type.
        /// </summary>
        public bool CheckAudit()
        {
            if (FieldDataType != eFieldDataType.Date)
            {
                if (MainDataType == eMainDataType.Number || MainDataType == eMainDataType.String)
                {
                    return CheckAuditNumber();
                }
            }
            return CheckAuditText();
        }

        /// <summary>
        /// Unlike CheckAudit, ignores the field data type and looks only at the original value,
        /// because DeleteOccurrence sets the new values to marker strings.
        /// </summary>
        public bool CheckOriginalValue()
        {
            if (MainDataType == eMainDataType.Number || MainDataType == eMainDataType.String)
            {
                return CheckOriginaltNumber();
            }
            return CheckOriginalText();
        }

        public ICommand Command(eModuleOwner moduleOwner)
        {
            StringBuilder sql = new StringBuilder();
            // ModuleID is written into the AppID column.
            sql.Append("insert into [AUD_FieldAudit] ([ModuleOwner],[ModuleType],[AppID],[RecordID],[Occurrence],[FieldID],[UserID],[DateChanged],[OldValue],[NewValue],[OldSystem],[NewSystem]) ");
            sql.Append("values (");
            sql.Append("@moduleOwner, @moduleType, @moduleID, @recordID, @occurrence, @fieldID, @userID, @dateChange, @oldValue, @newValue, @oldSystem, @newSystem)");

            cCommand command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@moduleOwner", DbType.Int32, 0, (int)moduleOwner));
            command.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)ModuleType));
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)ModuleID));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, RecordID));
            command.Parameters.Include(new cParameter("@occurrence", DbType.Int32, 0, OccurrenceNumber));
            command.Parameters.Include(new cParameter("@fieldID", DbType.Int32, 0, FieldID));
            command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, UserID));
            // The timestamp is taken when the command is built, passed as a formatted string.
            command.Parameters.Include(new cParameter("@dateChange", DbType.DateTime, 0, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
            // All four text values are cut to 255 characters to match the declared parameter size.
            command.Parameters.Include(new cParameter("@oldValue", DbType.String, 255, cCommonMethods.Left(OldValue, 255)));
            command.Parameters.Include(new cParameter("@newValue", DbType.String, 255, cCommonMethods.Left(NewValue, 255)));
            command.Parameters.Include(new cParameter("@oldSystem", DbType.String, 255, cCommonMethods.Left(OldSystem, 255)));
            command.Parameters.Include(new cParameter("@newSystem", DbType.String, 255, cCommonMethods.Left(NewSystem, 255)));
            return command;
        }
        #endregion
    }
}
