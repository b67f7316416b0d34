/*
 * Tracks login sessions in TRAC_CurrentLogIn, each keyed by the GUID passed to the constructor,
 * and clears locks tied to sessions. Insert registers the session, Check tests that its row still
 * exists, and List shows other active sessions visible to a user. Delete and the Clear overloads
 * remove this session or other sessions, together with their HDIU_Lock rows. Every method builds
 * fresh SQL text that embeds the LogID and runs it through the cDataAccess singleton.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
  public class cUserLogInTrack : IUserLogInTrack
  {
    public cUserLogInTrack(Guid logID) { LogID = logID; }

    private Guid LogID { get; set; }

    #region Factory
    /// <summary>
    /// Lists sessions other than this LogID, skipping UserID 10 and below. When the user has region
    /// or hospital links, results are limited to profiles with no link or with a link in 0 plus the
    /// user's link IDs. For example, region links 4 and 7 give 'in (0,4,7)', and starting the list
    /// with 0 lets each ID be appended after a comma.
    /// </summary>
    private ICommand ListSQL(IUser user)
    {
      StringBuilder sb = new StringBuilder();
      StringBuilder sbW = new StringBuilder();

      // LogInTime comes back as text in the form yyyy/mm/dd hh:mi. This combines CONVERT style 111
      // with style 14 cut to five characters.
      sb.Append("select p.CoderNumber, p.UserDescription,  convert(nvarchar(10), l.LogInTime, 111) + ' ' + convert(nvarchar(5), l.LogInTime, 14) As [LogInTime], l.UserID from USER_Profile p with (nolock) inner join TRAC_CurrentLogIn l with (nolock) on p.RecordID = l.UserID ");

      sbW.Append(" where l.UserID > 10 and l.[LogID] <> "); sbW.Append(cCommonMethods.FormatVarchar(LogID.ToString()));

      // The where text builds up separately in sbW so that the optional joins can be added to sb
      // first and the filters appended after them.
      if (user.UserRegionProfileLinks.Count > 0)
      {
        sb.Append(" left join USER_RegionLink r with (nolock) on p.RecordID = r.RecordID ");

        sbW.Append(" and (r.RegionLink is null or r.RegionLink in (0");
        foreach (IUserProfileLink l in user.UserRegionProfileLinks) { sbW.Append(","); sbW.Append(l.LinkID); }
        sbW.Append(")) ");
      }

      if (user.UserHospitalProfileLinks.Count > 0)
      {
        sb.Append(" left join USER_HospitalLink h with (nolock) on p.RecordID = h.RecordID ");

        sbW.Append(" and (h.HospitalLink is null or h.HospitalLink in (0");
        foreach (IUserProfileLink l in user.UserHospitalProfileLinks) { sbW.Append(","); sbW.Append(l.LinkID); }
        sbW.Append("))");
      }

      sb.Append(sbW.ToString());

      sb.Append(" order by UserID, LogInTime desc ");

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    private ICommand CheckSQL()
    {      
      StringBuilder sb = new StringBuilder();
      sb.Append("select [LogID] from TRAC_CurrentLogIn with (nolock) where [LogID] = '"); sb.Append(LogID); sb.Append("' ");

      return new cCommand(eCommandType.TextAdHocQuery, sb.ToString());
    }

    private ICommand InsertSQL(IUser user)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("insert into TRAC_CurrentLogIn ([LogID],[UserID],[LogInTime]) values ('"); sb.Append(LogID); sb.Append("',"); sb.Append(user.UserID); sb.Append(", GetDate()) ");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }

    /// <summary>
    /// Removes this session's tracking row and its HDIU_Lock rows in a single command.
    /// </summary>
    private ICommand DeleteSQL()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("delete TRAC_CurrentLogIn where [LogID] = '"); sb.Append(LogID); sb.Append("'");
      sb.Append($"delete [dbo].[HDIU_Lock] where [LogID] = '{LogID.ToString()}'");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }

    /// <summary>
    /// Removes the given user's other sessions and the HDIU_Lock rows they hold, while keeping the
    /// current session.
    /// </summary>
    private ICommand ClearSQL(long userID)
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine($"delete [dbo].[TRAC_CurrentLogIn] where [UserID] = {userID.ToString()}");
      sb.AppendLine($" and [LogID] <> '{LogID}'");
      sb.Append($"delete [dbo].[HDIU_Lock] where [Coder] = {userID.ToString()} and [LogID] <> '{LogID.ToString()}'");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }

    private ICommand ClearSQL()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("delete TRAC_CurrentLogIn where [LogID] <> '"); sb.Append(LogID); sb.Append("'");
      sb.Append($"delete [dbo].[HDIU_Lock] where [LogID] <> '{LogID.ToString()}'");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }

    /// <summary>
    /// Keeps only record locks held by this session's user. If this LogID has no tracking row, the
    /// subquery is empty and every lock row is deleted.
    /// </summary>
    private ICommand ClearRecordLockSQL()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("delete[dbo].[LOCK_Record] where UserID not in (select UserID from TRAC_CurrentLogIn l where l.[LogID] = '"); sb.Append(LogID); sb.Append("')");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }

    private ICommand ClearBatchLockSQL()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("delete[dbo].[LOCK_Batch] where UserID not in (select UserID from TRAC_CurrentLogIn l where l.[LogID] = '"); sb.Append(LogID); sb.Append("')");

      return new cCommand(eCommandType.TextStatement, sb.ToString());
    }
    #endregion Factory

    #region IUserLogInTrack
    public DataSet List(IUser user) { return cDataAccess.GetInstance().RetrieveStatement(ListSQL(user)); }

    /// <summary>
    /// Returns true while this session's row exists, and throws rather than returning false when
    /// the DataSet is null.
    /// </summary>
    public bool Check()
    {
      DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(CheckSQL());

      using (dataSet)
      {
        if (dataSet == null) throw new WinRecsException(eWinRecsExceptionType.NULL_DATA_SET, "Could not check log in count");
        if (dataSet.Tables[0].Rows.Count > 0) return true;
      }
      return false;
    }

    /// <summary>
    /// Always returns true, because the statement's outcome is not inspected.
    /// </summary>
    public bool Insert(IUser user)
    {
      cDataAccess.GetInstance().ExecuteStatement(InsertSQL(user));

      return true;
    }

    public bool Delete()
    {
      cDataAccess.GetInstance().ExecuteStatement(DeleteSQL());

      return true;
    }

    public bool Clear(long userID)
    {
      cDataAccess.GetInstance().ExecuteStatement(ClearSQL(userID));

      return true;
    }

    /// <summary>
    /// Runs three statements in turn: record locks not held by this session's user, then batch
    /// locks not held by that user, then every other session's tracking rows and HDIU_Lock rows.
    /// </summary>
    public bool Clear()
    {
      cDataAccess.GetInstance().ExecuteStatement(ClearRecordLockSQL());
      cDataAccess.GetInstance().ExecuteStatement(ClearBatchLockSQL());
      cDataAccess.GetInstance().ExecuteStatement(ClearSQL());

      return true;
    }
    #endregion IUserLogInTrack
  }
}
