/*
 * Records a loan or a cancellation for one volume by running a stored procedure with a fixed set
 * of parameters. Execute builds the command through Command, runs it with ExecuteStatement on the
 * shared cDataAccess instance, and returns true without reading any result. Command picks the
 * procedure from TransactionType and converts each argument to text before binding it as Int32,
 * DateTime or String.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Utility;

    namespace LORLANIX.WinRecs
    {
        internal static class cLOC_SaveLoan
    {
        internal static Boolean Execute(long TransactionType, long HospitalID, long VolumeID, String DateOut, String TimeOut, 
            long ActivityCoderOut, long Borrower, long Location, long CurrLocation, String ExpectReturnDate, long RequestPriority, String Notes,
            String LoanReason, string BoxNumber, long NewPermLocation, long PullID)
        {
            cDataAccess.GetInstance().ExecuteStatement(Command(TransactionType, HospitalID, VolumeID, DateOut, TimeOut, 
                ActivityCoderOut, Borrower, Location, CurrLocation, ExpectReturnDate, RequestPriority, Notes,
                LoanReason, BoxNumber, NewPermLocation, PullID));

            // The value is constant, so callers learn nothing from it about what the procedure
            // changed.
            return true;
        }

        private static ICommand Command(long TransactionType, long HospitalID, long VolumeID, String DateOut, 
            String TimeOut, long ActivityCoderOut, long Borrower, long Location, long CurrLocation, String ExpectReturnDate, 
            long RequestPriority, String Notes, String LoanReason, string BoxNumber, long NewPermLocation, long PullID)
        {
            String strCommandText;

            // Type 6 selects the cancel procedure, and every other value, including 0, selects the
            // loan procedure. Both receive the same parameter list, with TransactionType also sent
            // as @Type.
            if (TransactionType == 6)
                strCommandText = "Save_LOC_Transaction_Cancel";
            else
                strCommandText = "Save_LOC_Transaction_Loan";

            ICommand c = new cCommand(eCommandType.StoredProcedure, strCommandText);

            // Numeric values are bound as their string text with size 0. DateOut,
            // ExpectReturnDate, Notes, BoxNumber and LoanReason must not be null, since ToString
            // is called on each.
            c.Parameters.Include(new cParameter("@HospitalID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)HospitalID.ToString()));
            c.Parameters.Include(new cParameter("@VolumeID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(VolumeID.ToString())));
            c.Parameters.Include(new cParameter("@Type", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(TransactionType.ToString())));
            c.Parameters.Include(new cParameter("@DateOut", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)(DateOut.ToString())));
            //Sproc handles this further back and casting as int is incorrect.
            //Should really be a datetime field and when handled via sproc
            //the resulting cast for a datetime would be 1900/01/01 14:02:32
            if (cCommonMethods.IsTime(TimeOut))
                c.Parameters.Include(new cParameter("@TimeOut", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)("1900/01/01 " + TimeOut.ToString())));
            else if(cCommonMethods.IsDate(TimeOut))
                c.Parameters.Include(new cParameter("@TimeOut", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)(TimeOut.ToString())));
            else
                c.Parameters.Include(new cParameter("@TimeOut", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)("")));
            c.Parameters.Include(new cParameter("@ActivityCoderOut", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(ActivityCoderOut.ToString())));
            c.Parameters.Include(new cParameter("@Borrower", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(Borrower.ToString())));
            c.Parameters.Include(new cParameter("@Location", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(Location.ToString())));
            // ExpectReturnDate is bound even when blank, unlike the request insert, which writes
            // NULL for a blank expected return.
            c.Parameters.Include(new cParameter("@ExpectReturnDate", ParameterDirection.Input, DbType.DateTime, (int)0, (Object)(ExpectReturnDate.ToString())));
            c.Parameters.Include(new cParameter("@Notes", ParameterDirection.Input, DbType.String, (int)250, (Object)(Notes.ToString())));
            c.Parameters.Include(new cParameter("@RequestPriority", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(RequestPriority.ToString())));
            c.Parameters.Include(new cParameter("@BoxNumber", ParameterDirection.Input, DbType.String, (int)250, (Object)(BoxNumber.ToString())));
            c.Parameters.Include(new cParameter("@NewPermLocation", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(NewPermLocation.ToString())));
            c.Parameters.Include(new cParameter("@LoanReason", ParameterDirection.Input, DbType.String, (int)250, (Object)(LoanReason.ToString())));
            c.Parameters.Include(new cParameter("@PullID", ParameterDirection.Input, DbType.Int32, (int)0, (Object)(PullID.ToString())));
            
            
            return c;
        }
      }
    }    
