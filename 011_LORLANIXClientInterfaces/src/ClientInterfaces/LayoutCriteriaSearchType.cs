/*
 * Lists how a criterion matches: equals, between two values, or ignore if blank.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum LayoutCriteriaSearchType
    {
        Equals = 0,
        Between = 1,
        IgnoreIfBlank = 2,
    }
}
