/*
 * Loads a cache table by running a text query through the data access layer and handing each
 * result row to the base loader as an object array.
 */
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public class CachedTableDbLoader<T>: CachedTableLoader<T> where T: ICachedTable
  {
    string query;
    IDataAccess dataAccess;

    public CachedTableDbLoader(string query, IDataAccess dataAccess)
    {
      this.query = query;
      this.dataAccess = dataAccess;
    }

    protected override IEnumerable<object[]> GetValues()
    {
      List<object[]> loaded = new List<object[]>();

      cCommand cmd = new cCommand(
        eCommandType.TextAdHocQuery,
        Query(),
        null
        );

      // Each record's values are copied into their own array sized by FieldCount, and all rows are
      // buffered before any is returned.
      dataAccess.ExecuteReader(cmd, (IDataRecord record) =>
      {
        object[] values = new object[record.FieldCount];
        record.GetValues(values);
        loaded.Add(values);
      });
      return loaded;
    }

    /// <summary>
    /// Subclasses can override this to supply query text other than the constructor value.
    /// </summary>
    protected virtual string Query()
    {
      return query;
    }
  }
}
