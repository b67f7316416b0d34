/*
 * Lets a data item carry its source line number and its care type.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR
{
    public interface ICjrrDataType
    {
        int LineNumber { get; set; }
        FieldMappingAttribute.CareType CareType { get; set; }
    }
}
