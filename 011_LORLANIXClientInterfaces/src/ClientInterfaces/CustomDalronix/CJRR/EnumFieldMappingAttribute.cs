/*
 * Subclass of FieldMappingAttribute that adds no members of its own.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

public class EnumFieldMappingAttribute : FieldMappingAttribute
{
    public EnumFieldMappingAttribute()
    {
    }
}
