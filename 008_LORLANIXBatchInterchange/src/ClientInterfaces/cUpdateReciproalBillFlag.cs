/*
 * Sets the reciprocal-bill flag on one DAD or NACRS abstract row and stamps its file creation
 * date. Command builds the UPDATE for the chosen table with that table's codes, and Execute runs
 * it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LORLANIX.ClientInterfaces
{
    internal static class cUpdateReciproalBillFlag
    {
        /// <summary>
        /// Exceptions are caught and dropped, so the caller gets no sign that the row was left
        /// unchanged.
        /// </summary>
        public static void Execute(long recordID, bool isDAD)
        {
            try
            { 
                cDataAccess.GetInstance().ExecuteNonQuery(Command(recordID, isDAD));
            }
            catch
            {
            }
        }

        private static ICommand Command(long recordID, bool isDAD)
        {
            StringBuilder stat = new StringBuilder();
            stat.Append("Update ");
            if (isDAD)
            {
                stat.Append("DAD_Abstract");
            }
            else
            {
                stat.Append("NACRS_Abstract");
            }
            // Values in the pair map to the second code, and anything else, null included, maps to
            // the first. For example, DAD 2763 becomes 2764 and null becomes 2761.
            stat.Append(" set IsReciprocalBill = (case when IsReciprocalBill in ");
            if (isDAD)
            {
                stat.Append("(2763, 2764) then 2764 else 2761 end)");
            }
            else
            {
                stat.Append("(4113, 4114) then 4114 else 4111 end)");
            }
            // Style 111 writes today's date as yyyy/mm/dd text.
            stat.Append(
                ", " + 
                "RPB_FileCreateDate = convert(varchar(20), getdate(), 111) " +
                "where RecordID = @RecordID "
            );
            cCommand mysqlCommand = new cCommand(eCommandType.TextStatement, stat.ToString(), "");
            mysqlCommand.Parameters.Include( 
                new cParameter("@RecordID", DbType.Int32, -1, recordID)
            );
            return mysqlCommand;
        }
    }
}
