/*
 * Serves as the base and factory for typed check values. Create parses raw text according to
 * ConditionValueType into one of four evaluators. Each subclass's Evaluate then calls the
 * Operation overload that matches its stored type, so string values compare as text and int values
 * compare against the input parsed as a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal abstract class LayoutConditionEvaluator
{
    public static LayoutConditionEvaluator Create(ConditionValueType valueType,
        string rawValue)
    {
        switch (valueType)
        {
            case ConditionValueType.String:
                // Trims a single string value but keeps an empty result.
                return Create(rawValue.Trim());
            case ConditionValueType.StringArray:
                return Create(value: ToStringArray(rawValue));
            case ConditionValueType.Int32:
                // Non-numeric text yields int.MinValue, which stays as the check value, because
                // only the array path filters it out.
                return Create(ToInt32(rawValue));
            case ConditionValueType.Int32Array:
                return Create(value: ToInt32Array(rawValue));
            default:
                // Any other value type throws, so a row with an unknown ValueType stops the load.
                throw new ArgumentOutOfRangeException(paramName: nameof(valueType),
                    actualValue: valueType,
                    $"Invalid value for {nameof(valueType)} of {valueType}.");
        }
    }

    public abstract bool Evaluate(Operation operation,
        LayoutConditionInputValue transmissionValue);


    private static LayoutConditionEvaluator Create(string value)
    {
        return new StringLayoutConditionEvaluator(value);
    }

    private static LayoutConditionEvaluator Create(IEnumerable<string> value)
    {
        return new StringArrayLayoutConditionEvaluator(value);
    }

    private static LayoutConditionEvaluator Create(int value)
    {
        return new Int32LayoutConditionEvaluator(value);
    }

    private static LayoutConditionEvaluator Create(IEnumerable<int> value)
    {
        return new Int32ArrayLayoutConditionEvaluator(value);
    }

    /// <summary>
    /// Splits on commas, trims each part and drops blank ones: " a, ,b " gives ["a", "b"].
    /// </summary>
    private static string[] ToStringArray(string value)
    {
        return value
            .Split(separator: ',')
            .Select(selector: s => s?.Trim())
            .Where(HasValue)
            .ToArray();
    }

    /// <summary>
    /// Parses each entry and drops those that fail, using int.MinValue as the marker: "1,x,3" gives
    /// [1, 3]. A literal -2147483648 is dropped as well.
    /// </summary>
    private static int[] ToInt32Array(string value)
    {
        return ToStringArray(value)
            .Select(ToInt32)
            .Where(HasValue)
            .ToArray();
    }

    private static int ToInt32(string value)
    {
        return int.TryParse(value, out var number)
            ? number
            : int.MinValue;
    }

    private static bool HasValue(string value)
    {
        return !string.IsNullOrWhiteSpace(value);
    }

    private static bool HasValue(int value)
    {
        return value != int.MinValue;
    }
}
