/*
 * Sets UserDescription on provider lookup rows to a new text. The rows are chosen by a provider
 * code held in the joined PRVDR_Interchange table. Execute runs the single update built by Command
 * and catches any exception without rethrowing it.
 */
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    using System;
    using System.Data;
    using System.Text;
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;
    internal static class cUpdateProviderLookup_Talverix
    {
        public static void Execute(string provider, string providerdesc)
        {
            try
            {
                using (IDataAccess access = cDataAccess.GetInstance())
                {
                    access.ExecuteNonQuery(Command(provider, providerdesc));
                }
            }
            catch { }
        }
        private static ICommand Command(string provider, string providerdesc)
        {
			StringBuilder cmdText = new StringBuilder();
			// Every lookup row joined to an interchange row with the matching code is updated, and
			// a code with no match changes nothing.
			cmdText.AppendLine("update p set UserDescription = @ProviderDesc ");
			cmdText.AppendLine("from PRVDR_LookUp p inner join PRVDR_Interchange x on p.RecordID = x.RecordID ");
			cmdText.AppendLine("where x.InterchangeCode = @Provider "); 

            cCommand result = new cCommand(eCommandType.TextStatement, cmdText.ToString());
            result.Parameters.Include(new cParameter("@ProviderDesc", DbType.String, -1, providerdesc));
            result.Parameters.Include(new cParameter("@Provider", DbType.String, -1, provider));
            return result;
        }
    }
}
