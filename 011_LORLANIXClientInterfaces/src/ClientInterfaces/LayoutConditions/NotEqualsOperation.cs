/*
 * Inverts Equals for string and int checks, so non-numeric input against an int check value gives
 * true.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class NotEqualsOperation : EqualsOperation
{
    public override OperationType Type => OperationType.NotEquals;

    protected override bool Evaluate(string checkValue,
        string transmissionValue)
    {
        return !base.Evaluate(checkValue, transmissionValue);
    }

    protected override bool Evaluate(int checkValue,
        int? transmissionValue)
    {
        return !base.Evaluate(checkValue, transmissionValue);
    }
}
