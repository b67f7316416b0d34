/*
 * Inverts Matches, so text without a match passes; an invalid pattern still throws.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class NotMatchesOperation : MatchesOperation
{
    public override OperationType Type => OperationType.NotMatches;

    protected override bool Evaluate(string checkValue,
        string transmissionValue)
    {
        return !base.Evaluate(checkValue, transmissionValue);
    }
}
