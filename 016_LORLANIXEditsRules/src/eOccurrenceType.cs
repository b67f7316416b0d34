/*
 * Selects occurrences as first, others, all or specific, coded 620 to 623.
 */
namespace LORLANIX.EditsRules;

public enum eOccurrenceType
{
    First = 620,
    Others = 621,
    All = 622,
    Specific = 623,
}
