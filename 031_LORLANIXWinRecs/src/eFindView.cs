namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Find views a results window builds its grid layout by (the name is the grid name).
    /// </summary>
    public enum eFindView
    {
        PatVisitHist
    }
}
