namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Search Result Row retrieved from Server LookUp Search Result.
    /// </summary>
    public interface ISearchResultRow
    {
        ICachedLookUpRow LookUpRow { get; }
        bool HasInterfaceIn  { get; }
        string InterfaceIn  { get; }
        bool HasHospitalLink { get; }
        string HospitalLink { get; }
        bool HasRegionLink { get; }
        string RegionLink { get; }
    }
}
