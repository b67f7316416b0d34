/*
 * Holds one string check value and routes evaluation to the operation's string overload, comparing
 * against the raw input text.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class StringLayoutConditionEvaluator : LayoutConditionEvaluator
{
    private readonly string value;

    public StringLayoutConditionEvaluator(string value)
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
        // Wraps the value in double quotes.
        return "\"" + value + "\"";
    }
}
