/*
 * Table contract that exposes a parent table and derives a sub-table of the same kind for one
 * lookup id.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedParentTable<T> : ICachedTable where T : ICachedTable
    {
        T ParentTable { get; }

        T GetSubTable(int lookUpId);
    }
}
