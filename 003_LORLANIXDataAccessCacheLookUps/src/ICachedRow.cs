namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Any row held by a cached table.
    /// </summary>
    public interface ICachedRow
    {
    }
}
