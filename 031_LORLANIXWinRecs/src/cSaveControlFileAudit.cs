/*
 * Records control-file changes as rows in AUD_MaintenanceControlFileAudit, one row per property
 * whose current value differs from its Initial* snapshot. Execute builds a shared insert prefix
 * and, for each changed property, adds a command through Command and copies the current value into
 * the snapshot. The batch runs only if at least one property changed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Text;
using LORLANIX.Common;
using System.Linq;

namespace LORLANIX.WinRecs
{
    static class cSaveControlFileAudit
    {
        public static void Execute(long userID, eModuleID moduleID, cControlFileField field, int saveAll, long who)
        {
            ICommands statements = new cCommands();

            StringBuilder insertStatement = new StringBuilder();
            insertStatement.AppendLine("insert into [dbo].[AUD_MaintenanceControlFileAudit]([AppID], [FieldID], [UserID], [DateChanged], [Who],  [SaveAll], [Options], [OldValue], [NewValue])");
            // The values list is left open here; Command appends the option, old value, new value
            // and the closing parenthesis. DateChanged comes from getdate() on the database
            // server.
            insertStatement.Append($"values({(int)moduleID}, {field.FieldID}, {userID}, getdate(), {who}, {saveAll}");

            // Option numbers are 1 header, 2 field status, 3 enabled, 4 visible and 5 default
            // value. Each snapshot is reset as soon as its row is queued, before the batch runs,
            // so a repeat call with no further edits queues nothing.
            if (field.InitialUserHeader != field.UserHeader)
            {
                statements.Include(Command(1, insertStatement.ToString(), field.InitialUserHeader, field.UserHeader));
                field.InitialUserHeader = field.UserHeader;
            }

            if (field.InitialFieldStatus != field.OriginalFieldStatus)
            {
                statements.Include(Command(2, insertStatement.ToString(), ((int)field.InitialFieldStatus).ToString(), ((int)field.OriginalFieldStatus).ToString()));
                field.InitialFieldStatus = field.OriginalFieldStatus;
            }

            if (field.InitialFieldEnabled != field.OriginalFieldEnabled)
            {
                // Enabled and visible are logged as "Y" or "N", while status is logged as its
                // integer value.
                statements.Include(Command(3, insertStatement.ToString(), field.InitialFieldEnabled == eFieldEnabled.Enable ? "Y" : "N", field.OriginalFieldEnabled == eFieldEnabled.Enable ? "Y" : "N"));
                field.InitialFieldEnabled = field.OriginalFieldEnabled;
            }

            if (field.InitialFieldVisible != field.FieldVisible)
            {
                statements.Include(Command(4, insertStatement.ToString(), field.InitialFieldVisible == eFieldVisible.VISIBLE ? "Y" : "N", field.FieldVisible == eFieldVisible.VISIBLE ? "Y" : "N"));
                field.InitialFieldVisible = field.FieldVisible;
            }

            if (field.InitialDefaultValue != field.DefaultValue)
            {
                statements.Include(Command(5, insertStatement.ToString(), field.InitialDefaultValue, field.DefaultValue));
                field.InitialDefaultValue = field.DefaultValue;
            }

            // Count comes from System.Linq over ICommands; the check skips the data-access call
            // when nothing changed.
            if (statements.Count() > 0)
                cDataAccess.GetInstance().ExecuteStatements(statements);
        }

        private static ICommand Command(int option, string insertStatement, string oldValue, string newValue)
        {
            StringBuilder statement = new StringBuilder();
            // Example: option 5 with old value "A" and new value "B" completes the prefix as ", 5,
            // ", followed by the FormatVarchar forms of both values and ")".
            statement.Append($"{insertStatement}, {option}, {cCommonMethods.FormatVarchar(oldValue)}, {cCommonMethods.FormatVarchar(newValue)})");
            
            return new cCommand(eCommandType.TextStatement, statement.ToString());
        }
    }
}
