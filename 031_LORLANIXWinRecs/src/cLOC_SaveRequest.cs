/*
 * Writes a request activity for one volume as an ad hoc SQL batch run with ExecuteStatement.
 * Command inserts a row into LOC_Activity with Type fixed at 3. When there are notes or a loan
 * reason, it also inserts a row into LOC_Activity_PullList keyed to the new activity. Execute
 * returns true without inspecting any result.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

    namespace LORLANIX.WinRecs
    {
        internal static class cLOC_SaveRequest
    {
        internal static Boolean Execute(long HospitalID, long VolumeID, String DateOut, String TimeOut, 
            long ActivityCoderOut, long Borrower, long Location, long CurrLocation, String ActivityExpectReturn, long RequestPriority, 
            String Notes, String LoanReason)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(HospitalID, VolumeID, DateOut, 
                TimeOut, ActivityCoderOut, Borrower, Location, CurrLocation, ActivityExpectReturn, 
                RequestPriority, Notes, LoanReason));

            return true;
        }

        private static ICommand Command(long HospitalID, long VolumeID, String DateOut, String TimeOut, long ActivityCoderOut, 
                                        long Borrower, long Location, long CurrLocation, String ActivityExpectReturn, long RequestPriority, 
                                        String Notes, String LoanReason)
        {
            StringBuilder query = new StringBuilder();

            query.AppendLine("declare @UniqueID int ");
            query.Append("INSERT INTO [dbo].[LOC_Activity]([HospitalID], [VolumeID], [Type], [DateOut], [TimeOut], [CoderOut], ");
            query.AppendLine("[Borrower], [Location], [PrevLocation], [ExpectedReturn], [RequestPriority]) ");
            // Numeric arguments are written into the text as literals, e.g. HospitalID 2 and
            // VolumeID 15 give VALUES(2, 15, 3, @DateOut, ...). CurrLocation fills the
            // PrevLocation column.
            query.Append("VALUES("  + HospitalID.ToString() + ", " + VolumeID.ToString() + ", 3, @DateOut, @TimeOut, " + ActivityCoderOut.ToString());
            query.Append(", "  + Borrower.ToString() + ", " + Location.ToString() + ", " + CurrLocation.ToString() + ", ");
            // A blank or all-space expected return inserts NULL, and @ExpectedReturn is bound
            // below only under the same test.
            if (ActivityExpectReturn.Trim().Length > 0)
                query.Append("@ExpectedReturn");
            else
                query.Append("null");
            query.AppendLine(", " + RequestPriority.ToString() + ")");
            // Notes and LoanReason must not be null, since Length is read on each. If either is
            // non-empty, @@IDENTITY from the first insert becomes the RecordID of the second, so
            // both statements must stay in this order in one batch.
            if (Notes.Length > 0 || LoanReason.Length > 0)
            {
                query.AppendLine("set @UniqueID = @@IDENTITY ");
                query.AppendLine("INSERT INTO [dbo].[LOC_Activity_PullList]([RecordID], [Notes], [LoanReason]) ");
                query.AppendLine("VALUES(@UniqueID, @Notes, @LoanReason)");
            }
            
            ICommand c = new cCommand(eCommandType.TextAdHocQuery, query.ToString());

            // DateOut and TimeOut are bound as strings of up to 50 characters and are left to the
            // server to convert to the column types.
            c.Parameters.Include(new cParameter("@DateOut", ParameterDirection.Input, DbType.String, (int)50, (Object)DateOut));
            c.Parameters.Include(new cParameter("@TimeOut", ParameterDirection.Input, DbType.String, (int)50, (Object)TimeOut));
            if (ActivityExpectReturn.Trim().Length > 0)
                c.Parameters.Include(new cParameter("@ExpectedReturn", ParameterDirection.Input, DbType.String, (int)50, (Object)ActivityExpectReturn));
            // This mirrors the test that wrote the second insert, so @Notes and @LoanReason are
            // bound only when that statement exists.
            if (Notes.Length > 0 || LoanReason.Length > 0)
            {
                c.Parameters.Include(new cParameter("@Notes", ParameterDirection.Input, DbType.String, (int)250, (Object)Notes));
                c.Parameters.Include(new cParameter("@LoanReason", ParameterDirection.Input, DbType.String, (int)250, (Object)LoanReason));
            }

            return c;
        }
      }
    }
