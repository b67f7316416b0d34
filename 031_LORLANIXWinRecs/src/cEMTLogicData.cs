/*
 * Holds one logical-condition record from ENGN_LogicalCondition together with its cEMTLogicValues
 * children. It keeps snapshot copies of the editable fields so IsUpdateValue can report unsaved
 * changes. Callers start with New or Fill, edit the public properties, then Save. Save sends one
 * batch to cDataAccess: delete the row, insert it again, add the child commands, then add an audit
 * row. Clear, and the Fill, New and Close calls that use it, releases any record lock held under
 * the current RecordID.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  public class cEMTLogicData
  {
    internal cEMTLogicData(ICoreController coreController)
    {
      CoreController = coreController;
      ModuleID = eModuleID.None;
      // LogicValues must exist before Clear runs, because Clear calls LogicValues.Clear().
      // RecordID is still 0 here, so no lock delete is attempted.
      LogicValues = new cEMTLogicValues();
      Clear();
    }
    #region Encapsulated Properties
    private ICoreController CoreController { get; set; }
    private eModuleID ModuleID { get; set; }
    public eRecordState RecordState { get; private set; }
    public long RecordID { get; private set; }
    public string ConditionName { get; set; }
    public eEMTOperatorTypeL OperatorType { get; set; }
    public int MultipleIndex { get; set; }
    /// <summary>
    /// These snapshots are taken by SyncOriginalValues after a load or save. IsUpdateValue compares
    /// the live fields against them.
    /// </summary>
    public string ConditionNameOriginal { get; private set; }
    public eEMTOperatorTypeL OperatorTypeOriginal { get; private set; }
    public int MultipleIndexOriginal { get; private set; }
    public cEMTLogicValues LogicValues { get; private set; }
    #endregion Encapsulated Properties
    #region Public Methods
    public void Clear()
    {
      // The lock is released while RecordID still names the old record. Once the ID is reset to 0
      // below, no lock call could reach it.
      DeleteEditRecordLock();
      RecordState = eRecordState.New;
      RecordID = 0;
      ModuleID = eModuleID.None;
      ConditionName = "";
      OperatorType = eEMTOperatorTypeL.None;
      MultipleIndex = 0;
      ConditionNameOriginal = "";
      OperatorTypeOriginal = eEMTOperatorTypeL.None;
      MultipleIndexOriginal = 0;
      LogicValues.Clear();
    }
    public bool IsUpdateValue()
    {
      // A New record always counts as changed, even with no field edits, so it still gets saved.
      if ((RecordState == eRecordState.New) ||
          (LogicValues.IsUpdateValue()) ||
          (ConditionNameOriginal != ConditionName) ||
          (OperatorTypeOriginal != OperatorType) ||
          (MultipleIndexOriginal != MultipleIndex))
        return true;
      return false;
    }
    public void New(eModuleID moduleID)
    {
      Clear();
      ModuleID = moduleID;
      // The key is reserved before any row exists. Save later inserts under this ID.
      RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
      LogicValues.New(RecordID);
      RecordState = eRecordState.New;
    }
    public bool Fill(long recordID)
    {
      // Clear releases the lock on any previously loaded record. A zero or negative recordID
      // returns false and leaves the object cleared.
      Clear();
      RecordID = recordID;
      if (recordID > 0)
      {
        // If no row matches, the fields stay cleared, yet the state still becomes Edit and the
        // method returns true.
        FillTable();
        LogicValues.Fill(recordID);
        RecordState = eRecordState.Edit;
        return true;
      }
      return false;
    }
    public void SetEditRecordLock()
    {
      // Only positive IDs are locked, under the Logic rule type for the current user.
      if (RecordID > 0)
        cRecordLockEMT.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID, eRecordState.Edit);
    }
    public void DeleteEditRecordLock()
    {
      if (RecordID > 0)
        cRecordLockEMT.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID);
    }
    public void Save()
    {
      ICommands commands = new cCommands();
      // Delete-then-insert means new and existing records are saved the same way. Child commands
      // are added between the row insert and the audit, and all of them run in one
      // ExecuteStatements call.
      commands.Include(DeleteTable());
      commands.Include(SaveTable());
      commands.Import(LogicValues.Save());
      commands.Include(SaveAudit());
      cDataAccess.GetInstance().ExecuteStatements(commands);
      // After a save, IsUpdateValue returns false until something is edited again.
      SyncOriginalValues();
      RecordState = eRecordState.Edit;
    }
    public bool CheckAccess(eAccessCheck accessCheck)
    {
      // The accessCheck argument is ignored, so every check passes.
      return true;
    }
    public void Close()
    {
      Clear();
    }
    #endregion Public Methods
    #region Fill Methods
    private void FillTable()
    {
      using (DataSet ds = GetDataSet())
      {
        DataTable dt = ds.Tables[0];
        // Only the first row is read. Column indexes follow the select list order: RecordID,
        // ModuleID, EditName, OperatorType, MultipleIndex.
        if ((dt.Rows.Count > 0) && (dt.Columns.Count > 0))
        {
          RecordID = cCommonMethods.ParseLong(dt.Rows[0][0].ToString());
          ModuleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), dt.Rows[0][1].ToString(), 0);
          ConditionName = dt.Rows[0][2].ToString();
          OperatorType = (eEMTOperatorTypeL)cCommonMethods.ParseEnum(typeof(eEMTOperatorTypeL), dt.Rows[0][3].ToString(), 0);
          MultipleIndex = cCommonMethods.ParseInteger(dt.Rows[0][4].ToString());
          // The snapshot is taken right after loading, so a freshly filled record does not show as
          // changed.
          SyncOriginalValues();
        }
      }
    }
    #endregion Fill Methods
    #region Support Methods
    private void SyncOriginalValues()
    {
      ConditionNameOriginal = ConditionName;
      OperatorTypeOriginal = OperatorType;
      MultipleIndexOriginal = MultipleIndex;
      LogicValues.SyncOriginalValues();
    }
    #endregion Support Methods
    #region Retrieve Methods
    private DataSet GetDataSet()
    {
      StringBuilder sql = new StringBuilder();
      sql.Append(" select RecordID, ModuleID, EditName, OperatorType, MultipleIndex ");
      sql.Append(" from ENGN_LogicalCondition with(nolock) ");
      sql.Append(" where RecordID = @RecordID ");
      cCommand command = new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
      command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
      return cDataAccess.GetInstance().RetrieveStatement(command);
    }
    #endregion Retrieve Methods
    #region Save Methods
    private ICommand DeleteTable()
    {
      StringBuilder sql = new StringBuilder();
      sql.Append("delete ENGN_LogicalCondition where RecordID = ");
      sql.Append(RecordID);
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }
    private ICommand SaveTable()
    {
      StringBuilder sql = new StringBuilder();
      // RegionID, HospitalID and IsDelete are always written as 0. Enums are written as their
      // integer values, and ConditionName goes through FormatVarchar.
      sql.Append("insert into ENGN_LogicalCondition (RecordID, RegionID, HospitalID, ModuleID, EditName, OperatorType, MultipleIndex, IsDelete) values (");
      sql.Append(RecordID);
      sql.Append(",0,0,");
      sql.Append((int)ModuleID);
      sql.Append(",");
      sql.Append(cCommonMethods.FormatVarchar(ConditionName));
      sql.Append(",");
      sql.Append((int)OperatorType);
      sql.Append(",");
      sql.Append(MultipleIndex);
      sql.Append(",0)");
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }
    private ICommand SaveAudit()
    {
      StringBuilder sql = new StringBuilder();

      // Each save adds a new audit row with a fresh GUID and the current user's ID. Successful is
      // fixed at 1, and the literals 2 and 4 are written as shown. OperationTime comes from the
      // database's GetDate().
      sql.Append("insert into [dbo].[AUD_EMTOperation] ([AuditID],[EngineRuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values ('");
      sql.Append(Guid.NewGuid());
      sql.Append("', ");
      sql.Append(2);
      sql.Append(", ");
      sql.Append((int)ModuleID);
      sql.Append(", ");
      sql.Append(RecordID);
      sql.Append(", ");
      sql.Append(CoreController.CoreControlDetail.User.UserID);
      sql.Append(", 1, ");
      sql.Append(4);
      sql.Append(", GetDate()) ");
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }
    #endregion Save Methods
  }
}
