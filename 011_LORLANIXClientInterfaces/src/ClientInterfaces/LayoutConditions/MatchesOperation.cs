/*
 * Treats the check value as a regular expression and passes when it matches anywhere in the
 * transmission value, case-sensitively by default.
 */
using System.Text.RegularExpressions;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class MatchesOperation : Operation
{
    public override OperationType Type => OperationType.Matches;

    protected override bool Evaluate(string checkValue,
        string transmissionValue)
    {
        // An invalid pattern makes Regex.IsMatch throw ArgumentException.
        return Regex.IsMatch(transmissionValue, checkValue);
    }
}
