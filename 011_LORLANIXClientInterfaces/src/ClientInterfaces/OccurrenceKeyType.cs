/*
 * Three-way setting: No, Yes, or AlwaysCreateOccurrence.
 */
namespace LORLANIX.ClientInterfaces
{
    public enum OccurrenceKeyType
    {
        No = 0,
        Yes = 1,
        AlwaysCreateOccurrence = 2,
    }
}
