/*
 * Tracks one field's old and new values for one record occurrence and turns a change into audit
 * output. Initialize stores the starting system and display values and clears the change flag;
 * Change stores the new pair and sets it. Only after Change do Command build a parameterised
 * insert into AUD_FieldAudit and AddAuditXml append a field element under the audit's fields
 * child; otherwise both produce nothing. cFieldAuditEmpty is a do-nothing variant exposed through
 * cFieldAudit.Empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldAudit : IFieldAudit
    {
        #region Constructors

        /// <summary>
        /// ReSet leaves every value as "" and the change flag false until Initialize or Change is
        /// called.
        /// </summary>
        internal cFieldAudit(eModuleType moduleType, eModuleID moduleID, long recordID, long userID, int fieldID, int occurrenceNumber)
        {
            this.ModuleType = moduleType;
            this.ModuleID = moduleID;
            this.RecordID = recordID;
            this.UserID = userID;
            this.FieldID = fieldID;
            this.OccurrenceNumber = occurrenceNumber;

            ReSet();
        }

        #endregion

        #region Private Properties

        private eModuleType ModuleType { get; set; }
        private eModuleID ModuleID { get; set; }
        private long RecordID { get; set; }
        private long UserID { get; set; }
        private int FieldID { get; set; }
        private int OccurrenceNumber { get; set; }
        private bool IsChanged { get; set; }
        private string OldSystem { get; set; }
        private string NewSystem { get; set; }
        private string OldValue { get; set; }
        private string NewValue { get; set; }

        #endregion

        #region Internal Methods

        /// <summary>
        /// ReSet runs first, so calling Initialize after Change discards the pending change and the
        /// new values.
        /// </summary>
        public void Initialize(string systemValue, string displayValue)
        {
            ReSet();
            this.OldSystem = systemValue;
            this.OldValue = displayValue;
        }

        /// <summary>
        /// No comparison is made with the old values, so passing the same pair still counts as a
        /// change; a later call overwrites the earlier one.
        /// </summary>
        public void Change(string systemValue, string displayValue)
        {
            this.IsChanged = true;
            this.NewSystem = systemValue;
            this.NewValue = displayValue;
        }

        /// <summary>
        /// Returns null when no change was recorded, so callers must skip null commands.
        /// </summary>
        public ICommand Command()
        {
            if (!IsChanged)
                return null;

            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("insert into [AUD_FieldAudit] ([ModuleType],[AppID],[RecordID],[Occurrence],[FieldID],[UserID],[DateChanged],[OldValue],[NewValue],[OldSystem],[NewSystem]) ");
            sqlString.Append("values (");
            sqlString.Append("@moduleType, @moduleID, @recordID, @occurrence, @fieldID, @userID, @dateChange, @oldValue, @newValue, @oldSystem, @newSystem)");

            cCommand command = new cCommand(eCommandType.TextStatement, sqlString.ToString(), "");

            command.Parameters.Include(new cParameter("@moduleType", DbType.Int32, 0, (int)this.ModuleType));
            command.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (int)this.ModuleID));
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, this.RecordID));
            command.Parameters.Include(new cParameter("@occurrence", DbType.Int32, 0, this.OccurrenceNumber));
            command.Parameters.Include(new cParameter("@fieldID", DbType.Int32, 0, this.FieldID));
            command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, this.UserID));
            // The change time is local time, sent as a formatted string.
            command.Parameters.Include(new cParameter("@dateChange", DbType.DateTime, 0, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
            // Each text value passes through cCommonMethods.Left with 255, the same size declared
            // for its parameter.
            command.Parameters.Include(new cParameter("@oldValue", DbType.String, 255, cCommonMethods.Left(this.OldValue, 255)));
            command.Parameters.Include(new cParameter("@newValue", DbType.String, 255, cCommonMethods.Left(this.NewValue, 255)));
            command.Parameters.Include(new cParameter("@oldSystem", DbType.String, 255, cCommonMethods.Left(this.OldSystem, 255)));
            command.Parameters.Include(new cParameter("@newSystem", DbType.String, 255, cCommonMethods.Left(this.NewSystem, 255)));

            return command;
        }

        public void AddAuditXml(XElement audit)
        {
            if (!IsChanged)
                return;

            // Round-trips the text through Encoding.Default bytes and ASCII decoding, which turns
            // bytes above 127 into '?', then removes every \x001c character; on failure it logs
            // and returns the input unchanged.
            string ToAscii(string input)
            {
                try
                {
                    return Encoding.ASCII.GetString(Encoding.Default.GetBytes(input)).Replace("\x001c", "");
                }
                catch (Exception ex)
                {
                    Log.GetLogger().Exception(ex);
                    return input;
                }
            }

            List<XAttribute> attributes = new List<XAttribute>();

            // After ReSet the values are "" rather than null, so an attribute is left out only
            // when null was passed in; e.g. Initialize("A","Alpha") then Change("B","Beta") yields
            // OldValue Alpha, NewValue Beta, OldSystem A, NewSystem B.
            if (this.OldValue != null) attributes.Add(new XAttribute("OldValue", ToAscii(this.OldValue)));
            if (this.NewValue != null) attributes.Add(new XAttribute("NewValue", ToAscii(this.NewValue)));
            if (this.OldSystem != null) attributes.Add(new XAttribute("OldSystem", ToAscii(this.OldSystem)));
            if (this.NewSystem != null) attributes.Add(new XAttribute("NewSystem", ToAscii(this.NewSystem)));

            //Only add change if there are any attributes
            if (attributes.Count == 0)
                return;
            else
            {
                // id and occ are placed at the front so they come first on the field element.
                attributes.Insert(0, new XAttribute("id", this.FieldID));
                attributes.Insert(1, new XAttribute("occ", this.OccurrenceNumber));

                // Changes from several fields share one fields child, created by the first change
                // added.
                XElement fields = audit.Element("fields");

                if (fields == null)
                {
                    fields = new XElement("fields");
                    audit.Add(fields);
                }

                fields.Add(new XElement("field", attributes));
            }

        }

        #endregion

        #region Private Methods

        private void ReSet()
        {
            this.IsChanged = false;
            this.OldValue = "";
            this.NewValue = "";
            this.OldSystem = "";
            this.NewSystem = "";
        }

        #endregion

        #region Interface

        /// <summary>
        /// One shared no-op instance, for cases where no audit is wanted.
        /// </summary>
        public static readonly IFieldAudit Empty = new cFieldAuditEmpty();

        #endregion
    }

    /// <summary>
    /// Every member does nothing and Command returns null, so code holding it produces no audit
    /// output.
    /// </summary>
    internal class cFieldAuditEmpty : IFieldAudit
    {
        #region Constructors

        internal cFieldAuditEmpty()
        {
        }

        #endregion

        #region Internal Methods

        public void Initialize(string systemValue, string displayValue)
        {
        }

        public void Change(string systemValue, string displayValue)
        {
        }

        public ICommand Command()
        {
            return null;
        }

        public void AddAuditXml(XElement audit)
        {
        }

        #endregion

    }
}
