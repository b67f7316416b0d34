/*
 * Adds a volume to a pull list through the Save_LOC_PullList_Volume stored procedure and reports
 * back the pull ID that the procedure returns. Execute runs the command from Command with
 * RetrieveStatement, reads the first column of the first row into the ref PullID, and returns true
 * only when such a row exists. Command checks the date and time strings before binding them and
 * sends null where they fail.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

    namespace LORLANIX.WinRecs
    {
        internal static class cLOC_SavePullList_Volumes
    {
        internal static Boolean Execute(ref long PullID, long RecordID, long VolumeID, string PullOutDate, string PullOutTime, 
            string RequestTime, long Borrower, string LoanReason, string LoanNote, long Coder)
        {
            Boolean rtnValue = false;
            DataSet ds;

            ds = cDataAccess.GetInstance().RetrieveStatement(Command(PullID, RecordID, VolumeID, PullOutDate, PullOutTime,
                                                                     RequestTime, Borrower, LoanReason, LoanNote, Coder));
            // using disposes the DataSet once it has been read. A null ds passes through both
            // using and the check below, which leaves PullID unchanged and the result false.
            using (ds)
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The first cell is read as text and parsed with cCommonMethods.ParseLong, and
                    // the result overwrites the caller's PullID.
                    PullID = cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString());
                    rtnValue = true;
                }
            }

            return rtnValue;
        }

        private static ICommand Command(long PullID, long RecordID, long VolumeID, string PullOutDate, string PullOutTime,
                                        string RequestTime, long Borrower, string LoanReason, string LoanNote, long Coder)
        {
            ICommand c = new cCommand(eCommandType.StoredProcedure, "Save_LOC_PullList_Volume");

            c.Parameters.Include(new cParameter("@PullID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)PullID.ToString()));
            c.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)RecordID.ToString()));
            c.Parameters.Include(new cParameter("@VolumeID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)VolumeID.ToString()));
            // A PullOutDate that fails IsDate is bound as null rather than passed through.
            if (cCommonMethods.IsDate(PullOutDate))
                c.Parameters.Include(new cParameter("@PullOutDate", ParameterDirection.Input, DbType.DateTime, (int)10, (Object)PullOutDate));
            else
                c.Parameters.Include(new cParameter("@PullOutDate", ParameterDirection.Input, DbType.DateTime, (int)10, null));
            // A time that passes IsTime gets a fixed date prefix so it can bind as DateTime, and
            // otherwise null is sent. RequestTime below follows the same rule.
            if (cCommonMethods.IsTime(PullOutTime))
                c.Parameters.Include(new cParameter("@PullOutTime", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)("1900/01/01 " + PullOutTime)));
            else
                c.Parameters.Include(new cParameter("@PullOutTime", ParameterDirection.Input, DbType.DateTime, (int)0, null));
            if (cCommonMethods.IsTime(RequestTime))
                c.Parameters.Include(new cParameter("@RequestTime", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)("1900/01/01 " + RequestTime)));
            else
                c.Parameters.Include(new cParameter("@RequestTime", ParameterDirection.Input, DbType.DateTime, (int)0, null));
            c.Parameters.Include(new cParameter("@Borrower", ParameterDirection.Input, DbType.Int32, (int)0, (Object)Borrower.ToString()));
            c.Parameters.Include(new cParameter("@LoanReason", ParameterDirection.Input, DbType.String, (int)250, (Object)LoanReason));
            c.Parameters.Include(new cParameter("@LoanNote", ParameterDirection.Input, DbType.String, (int)250, (Object)LoanNote));
            c.Parameters.Include(new cParameter("@Coder", ParameterDirection.Input, DbType.Int32, (int)0, (Object)Coder.ToString()));

            return c;
        }
      }
    }
