/*
 * Query contract that carries only the LookUpId being searched.
 */
namespace LORLANIX.DataAccess.Cache.LookUps
{
    public interface ICachedQuery
    {
        LookUpId LookUpId { get; }
    }
}
