/*
 * Checks whether an institution has any records to re-set in a discharge-date range. Execute
 * validates its three arguments, runs the one select statement that Command builds through the
 * cDataAccess singleton, and returns true only when at least one row comes back. When nothing
 * matches, it shows an error window before returning false.
 */
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System;
using System.Linq;
using System.Text;
using System.Data;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class checks if you can re-set a record;records have file status of create
    /// (2082)
    /// </summary>
    static internal class cCheckReSetSubmitCIHI_DAD_FC
    {
        /*************************************************************************************
        /  FUNCTION :	Execute
        /*************************************************************************************
        /  DESCRIPTION	:	This method executes the command to check.
        /*************************************************************************************
        /*************************************************************************************
        /  PARAMETERS  :	int, string, string
        /*************************************************************************************
        /  RETURNS 	:  bool
        /*************************************************************************************/
        public static bool Execute(int institution, String dateFrom, String dateTo)
        {
            DataSet ds;

            // An institution of 0 or either argument failing IsDate returns false at once, with no
            // message and no database call, so the caller gets the same false as the empty case
            // but the user is not told why.
            if ((institution == 0) || !cCommonMethods.IsDate(dateFrom) || !cCommonMethods.IsDate(dateTo))
            {
                return false;
            }
            // The select is built from the same three arguments; a null result is handled below.
            ds = cDataAccess.GetInstance().RetrieveStatement(Command(institution, dateFrom, dateTo));
            // The using disposes the DataSet on both return paths; a null DataSet in a using block
            // is allowed and skips Dispose.
            using (ds)
            {
                // The null test must come first, since the || short-circuits before Tables[0] is
                // read.
                if ( (ds == null) || (ds.Tables[0].Rows.Count == 0) )
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "There are no records to re-set in this batch period");
                    return false;
                }
                // Only the row count matters; the returned RecordID values are never read.
                return true;
            }
        }

		/*************************************************************************************
		/  FUNCTION :	Command
		/*************************************************************************************
		/  DESCRIPTION	:	This method returns the ICommand for the task.
		/*************************************************************************************
		/*************************************************************************************
		/  PARAMETERS  :	int, string, string
		/*************************************************************************************
		/  RETURNS 	:  ICommand
		/*************************************************************************************/
        static private ICommand Command(int institution, String dateFrom, String dateTo)
        {
            StringBuilder sb = new StringBuilder();

            // The inner join to CPI_Record on r.PatientID drops records whose patient has no
            // matching CPI_Record row. with(nolock) reads without shared locks.
            sb.Append(" select v.RecordID from VH_Record r with(nolock) inner join VH_Status s with(nolock) on r.RecordID = s.RecordID inner join VH_Visit v with(nolock)  on r.RecordID = v.RecordID inner join CPI_Record c  with(nolock) on r.PatientID = c.RecordID ");
            // A null IsProfile or IsDelete counts the same as 0.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 10000 ");
            sb.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Only records whose status has IsFileCreate equal to 2082 are counted.
            sb.Append(" and s.IsFileCreate = 2082 ");
            sb.Append(" and v.institutionNumber = ");
            sb.Append(institution);
            // BETWEEN includes both end dates; each date goes through FormatVarchar before it is
            // placed in the text.
            sb.Append(" and v.DischargeDate between ");
            sb.Append(cCommonMethods.FormatVarchar(dateFrom));
            sb.Append(" and ");
            sb.Append(cCommonMethods.FormatVarchar(dateTo));  

            return new cCommand(eCommandType.TextStatement, sb.ToString());

        }
    }
}
