/*
 * Clause kinds a look-up search can apply, visible inside this assembly only.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    internal enum eLookUpSearchClause
    {
        None,
        Record,
        DisplayLike,
        DescriptionLike
    }
}
