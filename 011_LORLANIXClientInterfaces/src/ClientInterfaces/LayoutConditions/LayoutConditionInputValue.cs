/*
 * Keeps a fixed string copy of an input value, with an integer view that is null when the text is
 * not a number.
 */
namespace LORLANIX.ClientInterfaces.LayoutConditions;

public class LayoutConditionInputValue : ILayoutConditionInputValue
{
    private readonly string value;

    public LayoutConditionInputValue(ILayoutConditionInputValue value)
    {
        this.value = value.AsString();
    }

    public LayoutConditionInputValue(string value)
    {
        this.value = value;
    }

    public string AsString()
    {
        return value;
    }

    /// <summary>
    /// Uses int.TryParse with default styles: " 12 " gives 12, while "12a" or null gives null.
    /// </summary>
    public int? AsInt32()
    {
        return int.TryParse(AsString(), out var number)
            ? number
            : null;
    }

    public override string ToString()
    {
        return AsString();
    }
}
