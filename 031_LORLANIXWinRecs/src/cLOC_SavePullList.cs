/*
 * Saves a pull list header by running the Save_LOC_PullList stored procedure with one parameter
 * per argument. Execute builds the command through Command, runs it with ExecuteStatement on the
 * shared cDataAccess instance, and returns true without reading any result.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

    namespace LORLANIX.WinRecs
    {
        internal static class cLOC_SavePullList
    {
        /// <summary>
        /// Every argument goes to the procedure as given. No validation happens here, so empty
        /// strings arrive at the procedure as empty strings.
        /// </summary>
        internal static Boolean Execute(ref long RecordID, long RegionID, long HospitalID, long SiteNumber, string PullListID, 
            long PullLocation, string PullDate, string PullTime, long Borrower, string PullNotes, long RequestPriority)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(RecordID, RegionID, HospitalID, SiteNumber, PullListID, 
                PullLocation, PullDate, PullTime, Borrower, PullNotes, RequestPriority));

            return true;
        }

        private static ICommand Command(long RecordID, long RegionID, long HospitalID, long SiteNumber, string PullListID, 
            long PullLocation, string PullDate, string PullTime, long Borrower, string PullNotes, long RequestPriority)
        {
            ICommand c = new cCommand(eCommandType.StoredProcedure, "Save_LOC_PullList");

            // Numeric IDs are bound as their string text under Int32 with size 0. PullListID,
            // PullDate and PullTime go as strings of up to 50 characters and PullNotes up to 250,
            // so date and time text reaches the procedure unparsed.
            c.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)RecordID.ToString()));
            c.Parameters.Include(new cParameter("@RegionID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)RegionID.ToString()));
            c.Parameters.Include(new cParameter("@HospitalID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)HospitalID.ToString()));
            c.Parameters.Include(new cParameter("@SiteNumber", ParameterDirection.Input, DbType.Int32, (int)0, (Object)SiteNumber.ToString()));
            c.Parameters.Include(new cParameter("@PullListID", ParameterDirection.Input, DbType.String, (int)50, (Object)PullListID));
            c.Parameters.Include(new cParameter("@PullLocation", ParameterDirection.Input, DbType.Int32, (int)0, (Object)PullLocation.ToString()));
            c.Parameters.Include(new cParameter("@PullDate", ParameterDirection.Input, DbType.String, (int)50, (Object)PullDate));
            c.Parameters.Include(new cParameter("@PullTime", ParameterDirection.Input, DbType.String, (int)50, (Object)PullTime));
            c.Parameters.Include(new cParameter("@Borrower", ParameterDirection.Input, DbType.Int32, (int)0, (Object)Borrower.ToString()));
            c.Parameters.Include(new cParameter("@PullNotes", ParameterDirection.Input, DbType.String, (int)250, (Object)PullNotes));
            c.Parameters.Include(new cParameter("@RequestPriority", ParameterDirection.Input, DbType.Int32, (int)0, (Object)RequestPriority.ToString()));

            return c;
        }
      }
    }
