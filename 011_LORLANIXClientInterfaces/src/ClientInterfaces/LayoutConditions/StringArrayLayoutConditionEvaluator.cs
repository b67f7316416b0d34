/*
 * Holds a copied string array and routes evaluation to the operation's string-array overload, so
 * list operations compare against the raw input text.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class StringArrayLayoutConditionEvaluator : LayoutConditionEvaluator
{
    private readonly string[] value;

    public StringArrayLayoutConditionEvaluator(IEnumerable<string> value)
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
        // Renders as a quoted, bracketed list, e.g. ["a", "b"].
        return "[" + string.Join(", ", value.Select(v => "\"" + v + "\"")) + "]";
    }
}
