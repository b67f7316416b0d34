using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Sistemde clinical journal kayıtlar için respool modülü - LookUps/Diğer butonuna linkli kayıtlar
	/// </summary>
	internal static class cGetVisitLIstCJRR
	{
        #region Public Methods

        /// <summary>
        /// Execute the FetchVisitHistoryFull command.
        /// </summary>
        /// <param name="coreController">The core controller.</param>
        /// <param name="patientID">The patient ID.</param>
        /// <returns>
        /// The command return value.
        /// </returns>
        public static DataSet Execute(ICoreController coreController, long patientID)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, patientID));
		}
		#endregion

		#region Private Methods
		private static ICommand Command(ICoreController coreController, long patientID)
		{
            string dateformat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            // The stored procedure gets its values as parameters, not inside the command text.
            cCommand cmdSql = new cCommand(eCommandType.StoredProcedure, "FetchVisitHistoryFull", "");
			cmdSql.Parameters.Include(new cParameter("@patientID", ParameterDirection.Input, DbType.Int32, 0, patientID.ToString()));
			// The procedure also receives the current user's ID.
			cmdSql.Parameters.Include(new cParameter("@userID", ParameterDirection.Input, DbType.Int32, 0, coreController.CoreControlDetail.User.UserID.ToString()));
			// The date format string is sent in an Int32 parameter, so GetSQLDateFormat must
			// return a numeric code.
			cmdSql.Parameters.Include(new cParameter("@DateFormat", ParameterDirection.Input, DbType.Int32, 0, dateformat));

			return cmdSql;
		}
		#endregion
	}
}
