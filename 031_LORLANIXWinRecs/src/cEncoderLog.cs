/*
 * Times one encoder session for a user, module, record and encoder type, and writes it as a row in
 * AUD_EncoderLog. The constructor reads the highest Occurrence already logged for the same four
 * values, keeps that plus one, and records the start time. Save later stamps the end time,
 * computes elapsed minutes and seconds, and inserts the row with the status passed in. Each Save
 * inserts a new row carrying the same Occurrence fixed at construction.
 */
using System;
using System.Data;
using System.Security.Claims;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cEncoderLog
    /// </summary>
    public class cEncoderLog
    {
        internal cEncoderLog(long userID, eModuleID moduleID, long recordID, eEncoderType codeType)
        {
            this.UserID   = userID;
            this.ModuleID = moduleID;
            this.RecordID = recordID;
            this.CodeType = codeType;

            // Must follow the four assignments above, because the query's parameters read UserID,
            // ModuleID, RecordID and CodeType.
            this.Occurrence = this.GetEncoderOccurrence();

            // Taken after the occurrence query, so the database lookup is not counted in the
            // logged time.
            this.startTime = DateTime.Now;
        }

        #region Properties
        private long UserID 
        {
            get;
            set;
        }

        private eModuleID ModuleID
        {
            get;
            set;
        }

        private long RecordID
        {
            get;
            set;
        }

        int Occurrence
        {
            get;
            set;
        }

        private eEncoderType CodeType
        {
            get;
            set;
        }

        private DateTime startTime 
        {
            get;
            set;
        }

        private DateTime endTime
        {
            get;
            set;
        }
        #endregion

        #region GetEncoderOccurrence
        /// <summary>
        /// Returns 1 when no data set or no row comes back, otherwise the parsed maximum plus one.
        /// With a stored maximum of 3, the new row gets 4.
        /// </summary>
        int GetEncoderOccurrence()
        {
            SqlCommand command = new SqlCommand(
                @" select max(Occurrence) from AUD_EncoderLog where UserID = @userID and ModuleID = @moduleID and RecordID = @recordID and EncoderType = @encoderType "
            );

            command.Parameters.Add(new SqlParameter("@userID", this.UserID));
            // Enum values are sent as their integer values.
            command.Parameters.Add(new SqlParameter("@moduleID", (int)this.ModuleID));
            command.Parameters.Add(new SqlParameter("@recordID", this.RecordID));
            command.Parameters.Add(new SqlParameter("@encoderType", (int)this.CodeType));

            using (DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0) //no field records in table
                {
                    return 1;
                }

                return cCommonMethods.ParseInteger(dataSet.Tables[0].Rows[0][0].ToString()) + 1;
            }
        }
        #endregion

        #region Save
        public void Save(eEncoderStatus encoderStatus)
        {
            this.endTime = DateTime.Now;

            TimeSpan timeElapsed = endTime.Subtract(this.startTime);
            // Both columns hold the whole elapsed time, truncated: 2 minutes 30.7 seconds gives
            // TimeMinutes 2 and TimeSeconds 150, not 30.
            int timeMinutes = (int)timeElapsed.TotalMinutes;
            int timeSeconds = (int)timeElapsed.TotalSeconds;

            StringBuilder sql = new StringBuilder();
            sql.Append(@" insert into [AUD_EncoderLog] ([UserID], [ModuleID], [RecordID], [EncoderType], [Occurrence], [StartTime], [EndTime], [TimeMinutes], [TimeSeconds], [Status]) ");
            sql.Append(@" values (@userID, @moduleID, @recordID, @encoderType, @occurrence, @startTime, @endTime, @timeMinutes, @timeSeconds, @status) ");

            SqlCommand command = new SqlCommand(sql.ToString());
            command.Parameters.Add(new SqlParameter("@userID", this.UserID));
            command.Parameters.Add(new SqlParameter("@moduleID", (int)this.ModuleID));
            command.Parameters.Add(new SqlParameter("@recordID", this.RecordID));
            command.Parameters.Add(new SqlParameter("@encoderType", (int)this.CodeType));
            command.Parameters.Add(new SqlParameter("@occurrence", this.Occurrence));
            command.Parameters.Add(new SqlParameter("@startTime", this.startTime));
            command.Parameters.Add(new SqlParameter("@endTime", this.endTime));
            command.Parameters.Add(new SqlParameter("@timeMinutes", timeMinutes));
            command.Parameters.Add(new SqlParameter("@timeSeconds", timeSeconds));
            command.Parameters.Add(new SqlParameter("@status", encoderStatus));

            // The insert runs through the shared cDataAccess instance, and no result is read back.
            cDataAccess.GetInstance().ExecuteStatement(command);
        }
        #endregion Save
    }
}
