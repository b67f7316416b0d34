/*
 * Internal comparison operations in pairs of a test and its negation; None is zero.
 */
namespace LORLANIX.HL7.BIConvertor
{
    internal enum OperationType
    {
        None = 0,
        Equals = 1,
        NotEquals = 2,
        Contains = 3,
        NotContains = 4,
        Matches = 5,
        NotMatches = 6,
    }
}
