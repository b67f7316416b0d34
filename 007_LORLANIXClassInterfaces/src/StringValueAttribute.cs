namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Defines a StringValue Attribute that can be applied on enums 
/// or other supported members to assign the string value
/// </summary>
public class StringValueAttribute : Attribute
{
    #region Properties

    /// <summary>
    /// Retrieves the string value stored in this StringValue attribute
    /// </summary>
    public string StringValue
    {
        // Settable only from this class or a subclass, so the label stays fixed once the attribute
        // is built.
        get;
        protected set;
    }

    #endregion

    /// <summary>
    /// Creates a new StringValue Attribute with the given string value stored within
    /// </summary>
    /// <param name="value">String value to store</param>
    public StringValueAttribute(string value)
    {
        // Stored as given; a null or empty label is kept and passed through unchanged by
        // GetStringValue.
        StringValue = value;
    }
}
