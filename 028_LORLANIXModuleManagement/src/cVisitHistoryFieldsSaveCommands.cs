/*
 * Saves a visit history column layout by replacing it. One delete removes every stored row for the
 * user and list type, then one insert is queued per kept field. All statements go to the database
 * in a single ExecuteStatements call.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    static public class cVisitHistoryFieldsSaveCommands
    {
        static public void Execute(long userID, IVisitHistoryFields fields)
        {
            ICommands commands = new cCommands();

            // A null collection returns before any statement is built or run, so the stored layout
            // stays as it was.
            if (fields == null)
                return;

            commands.Include(DeleteCommand(userID, fields.VisitHistoryListType));

            // Fields are inserted in the order GetEnumeratorSort yields. Those with SortOrder zero
            // or below are deleted but not reinserted, so they drop out of the stored layout.
            foreach (IVisitHistoryField field in fields.GetEnumeratorSort())
            {
                if (field.SortOrder > 0)
                    commands.Include(InsertCommand(userID, fields.VisitHistoryListType, field));
            }

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        static private ICommand DeleteCommand(long userID, eVisitHistoryType listType)
        {
            cCommand command = new cCommand(eCommandType.TextStatement,
                " delete [dbo].[FLD_VisitHistory] where ListType = @listType and [UserID] = @userID ", "");
            command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            command.Parameters.Include(new cParameter("@listType", DbType.Int32, 0, (int)listType));

            return command;
        }

        /// <summary>
        /// Key and header are sent as strings sized 50, and sort order as a 32-bit integer.
        /// </summary>
        static private ICommand InsertCommand(long userID, eVisitHistoryType listType, IVisitHistoryField field)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "insert into [dbo].[FLD_VisitHistory] ([UserID],[ListType],[VisitColumnID],[Header],[SortOrder]) values (@userID,@listType,@key,@header,@sort)", "");
            command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            command.Parameters.Include(new cParameter("@listType", DbType.Int32, 0, (int)listType));
            command.Parameters.Include(new cParameter("@key", DbType.String, 50, field.FieldKey));
            command.Parameters.Include(new cParameter("@header", DbType.String, 50, field.Header));
            command.Parameters.Include(new cParameter("@sort", DbType.Int32, 0, field.SortOrder));

            return command;
        }
    }
}
