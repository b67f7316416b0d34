using System.Reflection;

namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Defines a set of extension methods to be called on objects that have been
/// decorated with the StringValueAttribute
/// </summary>
public static class StringValueExtensions
{
    /// <summary>
    /// Attempts to retrieve a StringValue that has been specified on an enum usings the 
    /// StringValueAttribute
    /// </summary>
    /// <param name="value">The enum to retrieve the string value from</param>
    /// <returns>A string value supplied by the StringValueAttribute, or null if the value 
    /// or the StringValueAttribute does not exist.</returns>
    public static string? GetStringValue(this Enum value)
    {
        // ToString yields a member name only for a defined value. An undefined number or a
        // combined flags value gives text that matches no field, so the result is null.
        var @enum = value.GetType().GetField(value.ToString());
        if (@enum == null)
        {
            return null;
        }

        // Inherited attributes are not searched. Only the attribute declared on the enum member
        // itself counts.
        var attributes = @enum.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
        if (attributes == null || attributes.Length == 0)
        {
            return null;
        }

        // Only the first attribute is read if several are found.
        return attributes[0].StringValue;
    }
}
