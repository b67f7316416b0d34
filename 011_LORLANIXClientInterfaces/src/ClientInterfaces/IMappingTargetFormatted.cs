/*
 * Describes a formatted output target: whether it is delimited, fixed-width or batch HL7, plus its
 * field length, justification and text format.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IMappingTargetFormatted
    {
        bool IsDelimitted { get; }
        bool IsFixedWidth { get; }
        bool IsBatchHL7 { get; }
        int FieldLength { get; }
        eElementJustification Justification { get; }
        eElementFormat TextFormat { get; }
    }
}
