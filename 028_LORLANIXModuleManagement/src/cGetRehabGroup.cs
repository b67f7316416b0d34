/*
 * Maps a rehab client group code to its rehab group through tGrouper_RPG_RG. It returns the RG
 * from the first row returned, or an empty string when there is no row.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetRehabGroup
    {
        public static string Execute(string rehabClientGroup)
        {
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(rehabClientGroup)))
            {
                // DBNull converts to an empty string here, so a null RG also yields "". With
                // several matching rows, the one returned is whichever the database gives first.
                if (ds != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString().Length > 0)
                    return ds.Tables[0].Rows[0][0].ToString();
                else
                    return "";
            }  
        }

        private static ICommand Command(string rehabClientGroup)
        {
            StringBuilder query = new StringBuilder();
            query.Append("select [RG] from tGrouper_RPG_RG with (nolock) where [RCG] = @rcg");

            cCommand command = new cCommand(eCommandType.ParameterizedQuery, query.ToString());
            // A null code is sent as an empty string, matching only an RCG stored empty.
            command.Parameters.Include(new cParameter("@rcg", DbType.String, 0, rehabClientGroup ?? ""));

            return command;
        }
    }
}
