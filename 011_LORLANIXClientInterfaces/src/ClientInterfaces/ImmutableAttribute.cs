namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Marks a value type whose state is fixed at construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ImmutableAttribute : Attribute
    {
    }
}
