/*
 * Holds a copied int array and routes evaluation to the operation's int-array overload, so list
 * operations compare against the input parsed as an integer.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class Int32ArrayLayoutConditionEvaluator : LayoutConditionEvaluator
{
    private readonly int[] value;

    public Int32ArrayLayoutConditionEvaluator(IEnumerable<int> value)
    {
        this.value = value.ToArray();
    }

    public override bool Evaluate(Operation operation,
        LayoutConditionInputValue transmissionValue)
    {
        return operation.Evaluate(value, transmissionValue);
    }

    public override string ToString()
    {
        // Renders as a bracketed list, e.g. [1, 2].
        return "[" + string.Join(", ", value.Select(e => $"{e}")) + "]";
    }
}
