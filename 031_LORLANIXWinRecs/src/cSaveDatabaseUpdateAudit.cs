/*
 * Writes one audit row to AUD_DatabaseUpdate for an applied patch. The update ID, name,
 * description and minimum version come from the patch, the current user from the core controller,
 * and the file path from the caller. The execution date is the database server's getdate() at
 * insert time.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cSaveDatabaseUpdateAudit
    {
        public static void Execute(ICoreController coreController,WinRecsPatch patchUpdate, string filePath)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(coreController,patchUpdate, filePath));
        }

        private static ICommand Command(ICoreController coreController, WinRecsPatch patchUpdate, string filePath)
        {
            StringBuilder sq = new();
            sq.Append("insert into AUD_DatabaseUpdate ");
            sq.Append("([UpdateID],[UpdateName],[UpdateDescription],[SystemVersion],[ExecutionDate],[UserID],[FilePath]) values (");
            sq.Append("@updateId,@updateName,@updateDescription,@systemVersion, getdate(),@userId,@filePath");
            sq.Append(")");
            cCommand comm = new(eCommandType.TextStatement, sq.ToString(), "");
            // The ID is stored in its string form through a 50-length string parameter, the same
            // shape the existence check binds when it looks the ID up.
            comm.Parameters.Include(new cParameter("@updateId", ParameterDirection.Input, DbType.String, 50, patchUpdate.Id.ToString()));
            // A null name, description or file path is stored as a database null, while a missing
            // MinVersion becomes an empty string instead.
            comm.Parameters.Include(new cParameter("@updateName", ParameterDirection.Input, DbType.String, -1, (object)patchUpdate.Name ?? DBNull.Value));
            comm.Parameters.Include(new cParameter("@updateDescription", ParameterDirection.Input, DbType.String, -1, (object)patchUpdate.Description ?? DBNull.Value));
            comm.Parameters.Include(new cParameter("@systemVersion", ParameterDirection.Input, DbType.String, -1, patchUpdate.MinVersion?.ToString() ?? ""));
            comm.Parameters.Include(new cParameter("@userId", ParameterDirection.Input, DbType.Int64, 0, coreController.CoreControlDetail.User.UserID));
            comm.Parameters.Include(new cParameter("@filePath", ParameterDirection.Input, DbType.String, -1, (object)filePath ?? DBNull.Value));
            return comm;
        }
    }
}
