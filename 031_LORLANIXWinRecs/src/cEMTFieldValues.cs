using System;
using System.Text;
using System.Data;
using system = System;
using System.Collections;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Method to encapsulate all field values for query editing.
  /// </summary>
  public class cEMTFieldValues : IEnumerable<cEMTFieldValue>, IEnumerable, IDisposable
  {
    /// <summary>
    /// Keys run from 1 to Count with no gaps. Include and Remove both depend on this.
    /// </summary>
    private Dictionary<int, cEMTFieldValue> list;
    private bool disposed;


    /// <summary>
    /// Construct the object.
    /// </summary>
    public cEMTFieldValues()
    {
      IsUpdate = false;
      RecordID = 0L;
      list = new Dictionary<int, cEMTFieldValue>();
    }


    /// <summary>
    /// Destructor to free memory when object goes out of scope
    /// without Dispose being called explicitly.
    /// </summary>
    ~cEMTFieldValues()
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
    /// Get the value at the key index.
    /// </summary>
    /// <param name="key">Key to identify value.</param>
    /// <returns>The value.</returns>
    public cEMTFieldValue this[int key]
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
      // The flag covers adds, removals and New. An edit to a single value is found by asking each
      // item below.
      if (IsUpdate == true)
      {
        return true;
      }

      foreach (KeyValuePair<int, cEMTFieldValue> kvp in list)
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
      // Call this only once the save has been carried out, or pending changes stop being reported.
      IsUpdate = false;

      foreach (KeyValuePair<int, cEMTFieldValue> kvp in list)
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
      // IsUpdate is set after Clear, which resets it, so a new record is saved even with no
      // values.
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
      // The delete goes first so the inserts replace every stored row for RecordID. An empty
      // collection yields only the delete, which clears the stored rows. RecordID must already be
      // set by Fill or New.
      cCommands cmds = new cCommands();

      // remove existing.
      cmds.Include(DeleteTable());

      // write records.
      foreach (KeyValuePair<int, cEMTFieldValue> kvp in list)
      {
        cmds.Include(SaveTable(kvp.Value));
      }

      return cmds;
    }


    /// <summary>
    /// Include an update rule in the collection.
    /// </summary>
    /// <param name="rule">Update rule value.</param>
    public void Include(cEMTFieldValue rule)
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

      // Each later item moves down one key, then the last key is dropped. Example: keys 1 to 4,
      // Remove(2) moves 3 to 2 and 4 to 3, then removes key 4.
      for (i = key; i < Count; i++)
      {
        list[i] = list[i + 1];
      }

      list.Remove(Count);
      IsUpdate = true;
    }


    /// <summary>
    /// Checks if the wildcard characters are present within the rule.
    /// Spark can't handle them, so we exclude the drill down
    /// maps if any are found.
    /// </summary>
    /// <returns>True or false.</returns>
    public bool CheckWildcardChar()
    {
      foreach (KeyValuePair<int, cEMTFieldValue> kvp in list)
      {
        // Only Value is checked, not Description. A '?' or '*' anywhere in it counts.
        if ((kvp.Value.Value.Contains("?") == true)
        || (kvp.Value.Value.Contains("*") == true))
        {
          return true;
        }
      }

      return false;
    }


    #region Data Routines


    private void FillTable()
    {
      using (DataSet ds = GetDataSet())
      {
        foreach (DataRow row in ds.Tables[0].Rows)
        {
          // Columns are read by position from GetDataSet: 1 is FieldValue and 2 is
          // FieldDescription. The RecordID column is not read.
          Include(new cEMTFieldValue(row[1].ToString(), row[2].ToString()));
        }

        // Include set the flag for every row. It is reset so freshly loaded data does not count as
        // a change.
        IsUpdate = false;
      }
    }


    private DataSet GetDataSet()
    {
      StringBuilder sql = new StringBuilder();
      sql.Append("select [RecordID], [FieldValue], [FieldDescription] from ");
      sql.Append("ENGN_FieldValues with(nolock) where RecordID = ");
      sql.Append(RecordID);

      return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
    }


    private ICommand DeleteTable()
    {
      StringBuilder sql = new StringBuilder();
      sql.Append("delete ENGN_FieldValues where RecordID = ");
      sql.Append(RecordID);
      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }


    private ICommand SaveTable(cEMTFieldValue value)
    {
      StringBuilder sql = new StringBuilder();

      sql.Append("insert into ENGN_FieldValues ([RecordID], [FieldValue], [FieldDescription]) values (");
      sql.Append(RecordID);
      sql.Append(",");
      sql.Append(cCommonMethods.FormatVarchar(value.Value));
      sql.Append(",");
      sql.Append(cCommonMethods.FormatVarchar(value.Description));
      sql.Append(")");

      return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
    }


    #endregion


    #region IEnumerable Methods


    /// <summary>
    /// Construct a generic enumerator for the collection.
    /// </summary>
    /// <returns>The enumerator.</returns>
    public IEnumerator<cEMTFieldValue> GetEnumerator()
    {
      foreach (KeyValuePair<int, cEMTFieldValue> kvp in list)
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
