namespace LORLANIX.EditsRules;

using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents a FieldCondition Value Object
/// </summary>
public class cEMTFieldConditionValue : IFieldConditionValue
{
    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTFieldConditionValue"/> class.
    /// </summary>
    /// <param name="value">The value.</param>
    public cEMTFieldConditionValue(string value)
    {
        // Values are trimmed once here, so comparisons see no surrounding whitespace; a null value
        // throws.
        Value = value.Trim();
    }

    /// <summary>
    /// Gets the value.
    /// </summary>
    public string Value { get; set; }
}
