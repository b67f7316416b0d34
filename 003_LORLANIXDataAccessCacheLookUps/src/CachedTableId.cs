/*
 * Names a cached table and an optional lookup id, which defaults to 0 when only a name is given.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
  public class CachedTableId : ICachedTableId
  {
    public CachedTableId(string name) 
      : this(name, 0) {}

    public  CachedTableId(string name, int id)
    {
      Name = name;
      LookUpId = id;
    }

    public string Name { get; }
    public int LookUpId { get; }
  }
}
