namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Marks the parameter that carries the occurrence number a state method checks (0: all).
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Parameter)]
    public sealed class OccurrenceNumberAttribute : System.Attribute
    {
        public OccurrenceNumberAttribute(int occurrenceNumber) { OccurrenceNumber = occurrenceNumber; }
        public int OccurrenceNumber { get; }
    }

    /// <summary>
    /// Marks a list parameter with the number of occurrences the field holds.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Parameter)]
    public sealed class OccurrencesAttribute : System.Attribute
    {
        public OccurrencesAttribute(int count) { Count = count; }
        public int Count { get; }
    }
}
