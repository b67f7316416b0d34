using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.HL7;

namespace LORLANIX.Utility;

/// <summary>
/// The numeric values are written to the interchange history Type column, so the order must not
/// change.
/// </summary>
public enum eProcessType
    {
    User = 0,
    BatchIn,
    HL7In,
    Conversion,
    BatchClone,
    BatchOut,
    HL7Out
    }

/// <summary>
/// Auditing for 'Interchange' file processing.
/// </summary>
/// <remarks>
/// 'Interchange' files include HL7, Batch, and Template upload/imports.
/// </remarks>
public static class cInterchangeAudit
    {
    #region Public Methods
    
    /// <summary>
    /// Method to perform interchange audit.
    /// </summary>
    /// <param name="user">Logged in user.</param>
    /// <param name="processType">Type of interchange.</param>
    /// <param name="batchID">Key to batch.</param>
    /// <param name="recordID">Key to record.</param>
    /// <param name="hL7Event">HL7 event. Optional.</param>
    /// <returns></returns>
    public static bool Insert(IUser user, eProcessType processType, long batchID, long recordID, HL7EventType hL7Event = HL7EventType.None)
        {
        if (user == null 
        ||  processType == 0 
        ||  recordID == 0)
            {
            // Returns false for every invalid input, because a value cannot equal both event types
            // at once.
            if (hL7Event != HL7EventType.S12
            ||  hL7Event != HL7EventType.S13)
                return false;
            }

        cDataAccess.GetInstance().ExecuteStatement(Command(user, processType, batchID, recordID));

        return true;
        }

    /// <summary>
    /// Interchange audit command.
    /// </summary>
    /// <param name="user"></param>
    /// <param name="processType"></param>
    /// <param name="batchID"></param>
    /// <param name="recordID"></param>
    /// <returns></returns>
    public static ICommand Command(IUser user, eProcessType processType, long batchID, long recordID)
        {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // The occurrence is always written as 1 and the date and time come from the database
        // server clock.
        sb.Append("insert into [dbo].[VH_InterchangeHistory] ([RecordID],[BatchID],[Occurrence],[Type],[ProcessDate],[ProcessTime],[UserID]) values (");
        sb.Append(recordID);
        sb.Append(", ");
        sb.Append(batchID);
        sb.Append(", 1, ");
        sb.Append((int)processType);
        // Style 111 gives a yyyy/mm/dd date, and the first five characters of style 108 give
        // hh:mm.
        sb.Append(" , convert(varchar, getdate(), 111), left(convert(varchar, getdate(), 108), 5), ");
        sb.Append(user.UserID);
        sb.Append(") ");
        
        return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
    #endregion
    }
