/*
 * Wraps one unit of input data with its raw properties, its payload object and its format flags,
 * and reads a value for any mapping source.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces
{
    public interface ITransmission
    {
        IRawInputDataProperties Properties { get; }

        object DataObject { get; }

        bool IsFixedWidth { get; }
        bool IsDelimitted { get; }

        bool IsHL7 { get; }
        bool IsWinRecs { get; }

        string GetValue(MappingSource source);
    }
}
