namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Which stage of a search found the rows of a SearchResult.
    /// </summary>
    public enum SearchType
    {
        NoMatch = 0,
        UserCode,
        Description
    }
}
