/*
 * Lists the comparison operations a condition can apply, with None as zero.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions
{
    enum OperationType
    {
        None = 0,
        Equals = 1,
        NotEquals = 2,
        Contains = 3,
        NotContains = 4,
        Matches = 5,
        NotMatches = 6,
        CheckDate = 7
    }
}
