/*
 * Holds one int check value and routes evaluation to the operation's int overload, so the input is
 * compared after parsing as an integer.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class Int32LayoutConditionEvaluator : LayoutConditionEvaluator
{
    private readonly int value;

    public Int32LayoutConditionEvaluator(int value)
    {
        this.value = value;
    }

    public override bool Evaluate(Operation operation,
        LayoutConditionInputValue transmissionValue)
    {
        return operation.Evaluate(value, transmissionValue);
    }

    public override string ToString()
    {
        return $"{value}";
    }
}
