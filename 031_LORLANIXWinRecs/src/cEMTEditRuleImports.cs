using System;
using System.Text;
using system = System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Method to encapsulate update rule information for import
  /// into this database.
  /// </summary>
  public class cEMTEditRuleImports : IEnumerable<cEMTEditRuleImport>, IEnumerable, IDisposable
  {
    /// <summary>
    /// Keyed by the source RecordID, so each imported record appears once.
    /// </summary>
    private Dictionary<long, cEMTEditRuleImport> list;
    private bool disposed;


    /// <summary>
    /// Construct the object.
    /// </summary>
    public cEMTEditRuleImports()
    {
      // -1 means no record has been included yet.
      MinRecordID = -1L;
      list = new Dictionary<long, cEMTEditRuleImport>();
    }


    /// <summary>
    /// Destructor to free memory when object goes out of scope
    /// without Dispose being called explicitly.
    /// </summary>
    ~cEMTEditRuleImports()
    {
      Dispose(false);
    }


    /// <summary>
    /// Minimum RecordID from the imported data.
    /// </summary>
    public long MinRecordID
    {
      get;
      set;
    }


    /// <summary>
    /// Number of items in this collection.
    /// </summary>
    public int Count
    {
      get
      {
        return list.Count;
      }
    }


    /// <summary>
    /// Clean up the collection.
    /// </summary>
    public void Clear()
    {
      list.Clear();
    }


    /// <summary>
    /// Include an update rule in the collection.
    /// </summary>
    /// <param name="importValue">Update rule value.</param>
    public void Include(cEMTEditRuleImport importValue)
    {
      // Null values and RecordIDs of zero or less are ignored. A RecordID already present makes
      // Dictionary.Add throw.
      if ((importValue != null) && (importValue.RecordID > 0L))
      {
        list.Add(importValue.RecordID, importValue);

        // The first accepted record sets the minimum, and later records can only lower it.
        if ((MinRecordID < 0L) || (importValue.RecordID < MinRecordID))
        {
          MinRecordID = importValue.RecordID;
        }
      }
    }


    /// <summary>
    /// Builds one insert per imported rule, and an empty collection gives an empty batch. seedID is
    /// added to every RecordID and RuleID.
    /// </summary>
    public ICommands Commands(long seedID)
    {
      cCommands cmds = new cCommands();

      foreach (KeyValuePair<long, cEMTEditRuleImport> kvp in list)
      {
        cmds.Include(Command(seedID, kvp.Value));
      }

      return cmds;
    }


    private ICommand Command(long seedID, cEMTEditRuleImport values)
    {
      StringBuilder sql = new StringBuilder();
      sql.Append(" insert into [dbo].[ENGN_Edit] ");
      sql.Append(" ( RecordID, RegionID, HospitalID, ModuleID, EditName, EditType, MessageText, RuleType, RuleID, ValidFrom, ValidTo, IsDelete, IsImport ) ");
      sql.Append(" values ");
      // Region and hospital are fixed to 0, and each row is marked as not deleted and as imported.
      sql.Append(" ( @recordID, 0, 0, @moduleID, @editName, @editType, @messageText, @ruleType, @ruleID, @validFrom, @validTo, 0, 1 ) ");

      cCommand insert = new cCommand(eCommandType.ParameterizedQuery, sql.ToString());

      // RecordID and RuleID are shifted by the same seed, so each edit still points to its rule
      // imported under that seed. Example: seed 5000 turns RecordID 12 into 5012 and RuleID 7 into
      // 5007.
      insert.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, values.RecordID + seedID));
      insert.Parameters.Include(new cParameter("@moduleID", DbType.Int32, 0, (Int32)(values.ModuleID)));
      insert.Parameters.Include(new cParameter("@editName", DbType.String, 255, values.EditName));
      insert.Parameters.Include(new cParameter("@editType", DbType.Int32, 0, (Int32)(values.EditType)));
      insert.Parameters.Include(new cParameter("@messageText", DbType.String, 255, values.MessageText));
      insert.Parameters.Include(new cParameter("@ruleType", DbType.Int32, 0, (Int32)(values.RuleType)));
      insert.Parameters.Include(new cParameter("@ruleID", DbType.Int32, 0, values.RuleID + seedID));
      // The validity dates are passed as strings of up to 10 characters.
      insert.Parameters.Include(new cParameter("@validFrom", DbType.String, 10, values.ValidFrom));
      insert.Parameters.Include(new cParameter("@validTo", DbType.String, 10, values.ValidTo));
      return insert;
    }


    #region IEnumerable Methods


    /// <summary>
    /// Construct a generic enumerator for the collection.
    /// </summary>
    /// <returns>The enumerator.</returns>
    public IEnumerator<cEMTEditRuleImport> GetEnumerator()
    {
      foreach (KeyValuePair<long, cEMTEditRuleImport> kvp in list)
      {
        yield return kvp.Value;
      }
    }


    /// <summary>
    /// Construct a non-generic enumerator for the collection.
    /// </summary>
    /// <returns>The enumerator.</returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }


    #endregion


    #region IDisposable Methods


    /// <summary>
    /// Call the Dispose Pattern method to free memory on the
    /// managed and unmanaged resources.  This should be called
    /// explicitly by the code that creates and uses the object.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// This method is used to free memory on the managed and
    /// unmanaged resources.  The disposing flag indicates if the
    /// called has run this directly (true), or if the runtime 
    /// has run this via the destructor (false).  If the latter,
    /// no managed objects can be touched.  Only unmanaged resources.
    /// </summary>
    /// <param name="disposing">Flag to indicate direct or indirect call.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (disposed == false)
      {
        if (disposing == true)
        {
          if (list != null)
          {
            list.Clear();
            list = null;
          }
        }

        // free unmanaged resources, but 
        // do not touch managed objects here.
        disposed = true;
      }
    }


    #endregion
  }
}
