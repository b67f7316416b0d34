/*
 * Inverts Contains for both list types, so an empty check list, or non-numeric input against an
 * int list, gives true.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class NotContainsOperation : ContainsOperation
{
    public override OperationType Type => OperationType.NotContains;

    protected override bool Evaluate(string[] checkValue,
        string transmissionValue)
    {
        return !base.Evaluate(checkValue, transmissionValue);
    }

    protected override bool Evaluate(int[] checkValue,
        int? transmissionValue)
    {
        return !base.Evaluate(checkValue, transmissionValue);
    }
}
