/*
 * Binds one field type to an HL7 mapping source. Reading a value wraps the processing state's
 * message, module type and process event in a new HL7 transmission, then asks that transmission
 * for the source's value.
 */
using LORLANIX.ClientInterfaces;
using static LORLANIX.ClientInterfaces.MappingSource;

namespace LORLANIX.HL7.BIConvertor;

public class MapField
{
    public MapField(MapFieldType type, HL7MappingSource source)
    {
        MapFieldType = type;
        Source = source;
    }

    public MapFieldType MapFieldType { get; }

    public int HL7RecodeId { get; }

    public HL7MappingSource Source { get; }

    public string GetValue(IHL7ProcessingState hl7)
    {
        var transmission = ClientInterfaces.Transmission.HL7(hl7.Message, hl7.ModuleType, hl7.ProcessEvent);
        return transmission.GetValue(Source);
    }

    public override string ToString()
    {
        return $"{Source.Path}";
    }
}
