/*
 * Checks whether a re-set can run for the institution and visit-date range held in the file
 * settings. It returns true only when a query finds at least one matching record. Execute
 * validates the settings first and only then asks Command to build the select. Command reads the
 * same three settings again on its own.
 */
#region Namespaces.

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;
using System.Text;

#endregion Namespaces.

namespace LORLANIX.WinRecs
{
	#region cCheckReSetFileCIHI_VALREFEN.
	static internal class cCheckReSetFileCIHI_VALREFEN
	{
		#region Execute.
		public static bool Execute(IFileSettings fileSettings)
		{			
			long institutionID = cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);

			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			// Any failed check returns false without querying the database or showing a message;
			// for example, an InstitutionSystem that parses to 0 stops here.
			if(institutionID == 0)
			{
				return false;
			}
			else if(! cCommonMethods.IsDate(fromDate))
			{
				return false;
			}
			else if(! cCommonMethods.IsDate(toDate))
			{
				return false;
			}
			else
			{
				DataSet reader = cDataAccess.GetInstance().RetrieveStatement(Command(fileSettings));

				using (reader)
				{
					// A null data set and an empty first table both count as nothing to re-set,
					// and only then is the error window shown.
					if(reader == null || reader.Tables[0].Rows .Count == 0)
					{
						cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");

						return false;
					}
					else
					{
						return true;
					}
				}
			}
		}
		#endregion Execute.

		#region Command.
		/// <summary>
		/// This method will create the command.
		/// </summary>
		/// <param name="fileSettings"></param>
		/// <returns>ICommand</returns>
		private static ICommand Command(IFileSettings fileSettings)
		{
			long institutionID= cCommonMethods.ParseLong(fileSettings[eFileSetting.InstitutionSystem]);

			string fromDate = fileSettings[eFileSetting.DateFrom];

			string toDate = fileSettings[eFileSetting.DateTo];

			StringBuilder stringBuilder = new StringBuilder();

			// A record is returned only when rows exist in all three tables for the same RecordID;
			// with(nolock) reads without waiting on row locks.
			stringBuilder.Append(" select v.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID ");

			stringBuilder.Append(@" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 100000 ");

			stringBuilder.Append(@" and (r.AssessmentType = 9001 or r.AssessmentType = 9002 or r.AssessmentType = 9003)");

			stringBuilder.Append(" and s.IsFileCreate = 9972 and s.IsCorrect <> 9982 and v.InstitutionNumber = " + institutionID + "");

			// BETWEEN is inclusive at both ends, so visits dated on fromDate or toDate are
			// matched.
			stringBuilder.Append(" and v.VisitDate between " + cCommonMethods.FormatVarchar(fromDate) + " and " + cCommonMethods.FormatVarchar(toDate) + "");

			return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");	
		} 
		#endregion Command.
	}
	#endregion cCheckReSetFileCIHI_VALREFEN.
}
