/*
 * Returns the status lookup rows with ValidateCode 0 to 5 and a positive NumberDays, with their
 * description and day count, as a DataSet through cDataAccess.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System.Data;
    using System.Text;

    internal static  class cDEF_GetLevel
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute()
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command());
		}

		private static ICommand Command()
		{
            StringBuilder strSQL = new StringBuilder();

			strSQL.Append(" select ValidateCode, UserDescription, NumberDays from LU_DEF_Status with(nolock)  ");
			// A null NumberDays fails the test and is left out. The codes are single characters,
			// so text order here matches numeric order.
			strSQL.Append(" where ValidateCode in ('0', '1', '2', '3', '4', '5') and NumberDays > 0 order by ValidateCode ");
			ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
			return cmd;
		}
        #endregion
    }
}
