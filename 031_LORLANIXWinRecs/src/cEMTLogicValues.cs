using System;
using System.Data;
using System.Text;
using system = System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Method to encapsulate all logic values for query editing.
  /// </summary>
  public class cEMTLogicValues : IEnumerable<cEMTLogicValue>, IEnumerable, IDisposable
  {
    /// <summary>
    /// Keys run from 1 to Count with no gaps. Include and Remove both depend on this.
    /// </summary>
    private Dictionary<int, cEMTLogicValue> list;
    private bool disposed;


    /// <summary>
    /// Construct the object.
    /// </summary>
    public cEMTLogicValues()
    {
      IsUpdate = false;
      RecordID = 0L;
      MultipleIndex = 0;
      list = new Dictionary<int, cEMTLogicValue>();
    }


    /// <summary>
    /// Destructor to free memory when object goes out of scope
    /// without Dispose being called explicitly.
    /// </summary>
    ~cEMTLogicValues()
    {
      Dispose(false);
    }


    /// <summary>
    /// The IsUpdate flag indicates if the object needs to store data.
    /// </summary>
    private bool IsUpdate
    {
      get;
      set;
    }


    /// <summary>
    /// The edit tool RecordID that owns this collection.
    /// </summary>
    public long RecordID
    {
      get;
      set;
    }


    /// <summary>
    /// The edit tool logic rule MultipleIndex.
    /// </summary>
    public int MultipleIndex
    {
      get;
      set;
    }


    /// <summary>
    /// Get the value at the key index.
    /// </summary>
    /// <param name="key">Key to identify value.</param>
    /// <returns>The value.</returns>
    public cEMTLogicValue this[int key]
    {
      get
      {
        if (list.ContainsKey(key) == true)
        {
          return list[key];
        }
        else
        {
          return null;
        }
      }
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
    /// Check if this collection has any updated values.
    /// </summary>
    /// <returns>True or false.</returns>
    public bool IsUpdateValue()
    {
      // The flag covers adds, removals and New. An edit to a single rule is found by asking each
      // item below.
      if (IsUpdate == true)
      {
        return true;
      }

      foreach (KeyValuePair<int, cEMTLogicValue> kvp in list)
      {
        if (kvp.Value.IsUpdateValue() == true)
        {
          return true;
        }
      }

      return false;
    }


    /// <summary>
    /// Synchronize the original values to the current values.
    /// </summary>
    public void SyncOriginalValues()
    {
      IsUpdate = false;

      foreach (KeyValuePair<int, cEMTLogicValue> kvp in list)
      {
        kvp.Value.SyncOriginalValues();
      }
    }


    /// <summary>
    /// Clean up the collection.
    /// </summary>
    public void Clear()
    {
      IsUpdate = false;
      list.Clear();
    }


    /// <summary>
    /// Create an empty collection.
    /// </summary>
    /// <param name="recordID">Edit tool RecordID to use for records.</param>
    public void New(long recordID)
    {
      // IsUpdate is set after Clear, which resets it, so a new record is saved even with no rules.
      Clear();
      RecordID = recordID;
      IsUpdate = true;
    }


    /// <summary>
    /// Retrieve data for the specific episode.
    /// </summary>
    /// <param name="recordID">Edit tool RecordID to use for records.</param>
    /// <returns>True or false.</returns>
    public bool Fill(long recordID)
    {
      Clear();
      RecordID = recordID;

      // A RecordID of zero or less leaves the collection empty and returns false, but RecordID is
      // still kept.
      if (recordID > 0L)
      {
        FillTable();
        return true;
      }
      else
      {
        return false;
      }
    }


    /// <summary>
    /// Store the data for this collection.
    /// </summary>
    /// <returns>Commands to save.</returns>
    public ICommands Save()
    {
      // The delete goes first so the inserts replace every stored rule row for RecordID. An empty
      // collection yields only the delete. RecordID must already be set by Fill or New.
      cCommands cmds = new cCommands();

      // remove existing.
      cmds.Include(DeleteTable());

      // write records.
      foreach (KeyValuePair<int, cEMTLogicValue> kvp in list)
      {
        cmds.Include(SaveTable(kvp.Value));
      }

      return cmds;
    }


    /// <summary>
    /// Include an rule in the collection.
    /// </summary>
    /// <param name="rule">Rule value.</param>
    public void Include(cEMTLogicValue rule)
    {
      if (rule != null)
      {
        // Count + 1 is always a free key because keys stay contiguous.
        list.Add(Count + 1, rule);
        IsUpdate = true;
      }
    }


    /// <summary>
    /// Remove the value at the key index.
    /// </summary>
    /// <param name="key">Key to identify value.</param>
    public void Remove(int key)
    {
      int i;

      // Keys below 1 are never used, so nothing is removed.
      if (key < 1)
      {
        return;
      }

      // Each later item moves down one key, then the last key is dropped. Example: keys 1 to 3,
      // Remove(1) moves 2 to 1 and 3 to 2, then removes key 3.
      for (i = key; i < Count; i++)
      {
        list[i] = list[i + 1];
      }

      list.Remove(Count);
      IsUpdate = true;
    }


    #region Data Routines


    private void FillTable()
    {
      using (DataSet ds = GetDataSet())
      {
        foreach (DataRow row in ds.Tables[0].Rows)
        {
          // Columns are read by position: 1 is RuleType, 2 is RuleID and 3 is EditName. None is
          // passed as the fallback type.
          eEMTRuleType type = cCommonMethods.ParseEnum(row[1].ToString(), eEMTRuleType.None);
          long key = cCommonMethods.ParseLong(row[2].ToString());
          // The MultipleIndex column at position 4 is not read, so HasMultipleIndex starts empty.
          // The name comes from the joined condition table.
          Include(new cEMTLogicValue(type, key, row[3].ToString(), ""));
        }

        // Include set the flag for every row. It is reset so freshly loaded data does not count as
        // a change.
        IsUpdate = false;
      }
    }


    private DataSet GetDataSet()
    {
      StringBuilder sql = new StringBuilder();
      // RuleType 1 rows join field conditions and RuleType 2 rows join logical conditions. Rows
      // with any other RuleType, or with no matching condition, are not returned. Field conditions
      // supply no MultipleIndex, so -1 fills that column to keep both selects the same shape.
      sql.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, -1 as MultipleIndex from ENGN_LogicalRules r with(nolock) ");
      sql.Append(" inner join ENGN_FieldCondition c with(nolock) on r.RuleID = c.RecordID");
      sql.Append(" where r.RuleType = 1 and r.RecordID = ");
      sql.Append(RecordID);
      // Union drops duplicate rows, so a repeated type and rule pair for the same record loads
      // only once.
      sql.Append(" union ");
      sql.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, c.MultipleIndex from ENGN_LogicalRules r with(nolock) ");
      sql.Append(" inner join ENGN_LogicalCondition c with(nolock) on r.RuleID = c.RecordID");
      sql.Append(" where r.RuleType = 2 and r.RecordID = ");
      sql.Append(RecordID);
      return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
    }


    private ICommand DeleteTable()
    {
      StringBuilder sql = new StringBuilder();
      sql.Append("delete ENGN_LogicalRules where RecordID = ");
      sql.Append(RecordID);
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }


    private ICommand SaveTable(cEMTLogicValue value)
    {
      StringBuilder sql = new StringBuilder();
      // Only type and key are stored. The rule name is read back later through the join in
      // GetDataSet.
      sql.Append("insert into ENGN_LogicalRules ([RecordID], [RuleType], [RuleID]) values (");
      sql.Append(RecordID);
      sql.Append(",");
      // The enum's numeric value is stored. Field must map to 1 and Logical to 2, or rows saved
      // here will not load back through GetDataSet.
      sql.Append((int)value.Type);
      sql.Append(",");
      sql.Append(value.RuleKey);
      sql.Append(")");
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }


    #endregion


    #region IEnumerable Methods


    /// <summary>
    /// Construct a generic enumerator for the collection.
    /// </summary>
    /// <returns>The enumerator.</returns>
    public IEnumerator<cEMTLogicValue> GetEnumerator()
    {
      foreach (KeyValuePair<int, cEMTLogicValue> kvp in list)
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
          // After Dispose the list is null, so no other member may be called on this collection.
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
