/*
 * Fills a table from subclass-supplied value arrays, creating each row with the table's NewRow and
 * adding it in the order GetValues yields them.
 */
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
  public abstract class CachedTableLoader<T> where T : ICachedTable
  {
    public void Load(T table)
    {
      foreach (var values in GetValues())
      {
        AddRow(table, values);
      }
    }

    void AddRow(T table, object[] values)
    {
      var row = table.NewRow(values);
      table.AddRow(row);
    }

    protected abstract IEnumerable<object[]> GetValues();
  }
}
