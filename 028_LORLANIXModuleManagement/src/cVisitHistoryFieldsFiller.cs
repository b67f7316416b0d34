/*
 * Loads a user's saved column layout for one visit history list into a cVisitHistoryFields
 * collection. One parameterized query returns column key, header and sort order, and each row
 * becomes a cVisitHistoryField, added in SortOrder order.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    static internal class cVisitHistoryFieldsFiller
    {
        /// <summary>
        /// Column ordinals that match the order of the select list in Command; changing that select
        /// means changing these.
        /// </summary>
        private const int FIELD_KEY = 0;
        private const int HEADER = 1;
        private const int SORT = 2;

        static public void Execute(long userID, cVisitHistoryFields fields)
        {
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(userID, fields.VisitHistoryListType));

            // Disposes the DataSet once its rows are copied; only the first table is read.
            using (dataSet)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    cVisitHistoryField field = new cVisitHistoryField(
                        row[FIELD_KEY].ToString(),
                        row[HEADER].ToString(),
                        cCommonMethods.ParseInteger(row[SORT].ToString()));

                    fields.Include(field);
                }
            }
        }

        static private ICommand Command(long userID, eVisitHistoryType listType)
        {
            StringBuilder sqlCommand = new StringBuilder();

            sqlCommand.AppendLine("select [VisitColumnID], [Header], [SortOrder] from [dbo].[FLD_VisitHistory] with (nolock) ");
            // Rows are keyed by the user's RoleID when it is positive, otherwise by the user's own
            // RecordID, so users with the same role read the same layout.
            sqlCommand.AppendLine("where ListType = @listType and UserID = (select top 1 (case when RoleID > 0 then RoleID else RecordID end) ");
            sqlCommand.AppendLine("from User_Profile where RecordID = @userID) order by SortOrder ");

            cCommand command = new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
            command.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));
            command.Parameters.Include(new cParameter("@listType", DbType.Int32, 0, (int)listType));

            return command;
        }
    }
}
