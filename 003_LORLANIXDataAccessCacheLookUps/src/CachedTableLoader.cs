/*
 * Non-generic loader that gets the query text for the table type from CachedTableQueries and runs
 * it through a new generic database loader on each Load call.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
  public abstract class CachedTableLoader
  {
    public abstract void Load<T>(T table) where T: ICachedTable;
  }

  public class CachedTableDbLoader : CachedTableLoader
  {
    LORLANIX.ClassInterfaces.IDataAccess dataAccess;

    public CachedTableDbLoader(LORLANIX.ClassInterfaces.IDataAccess dataAccess)
    {
      this.dataAccess = dataAccess;
    }
    public override void Load<T>(T table)
    {
      var loader = new CachedTableDbLoader<T>(
        CachedTableQueries.GetQuery<T>(),
        dataAccess
        );
      loader.Load(table);
    }
  }
}
