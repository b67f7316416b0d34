/*
 * Kinds of mapping; NotFound is zero, the default of an unset value.
 */
namespace LORLANIX.HL7.BIConvertor
{
    public enum MappingType
    {
        NotFound = 0,
        Chart = 1,
        Visit = 2,
        DEF = 3
    }
}
