using System;
using static LORLANIX.ClientInterfaces.MappingSource;


namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    /// <summary>
    /// One mapping row: target field type, where the value sits in an incoming message, and the
    /// recode rule to apply.
    /// </summary>
    public sealed class MapField
    {
        public MapField(MapFieldType fieldType, HL7MappingSource source, int recodeHL7, ICanReCode reCode)
        {
            FieldType = fieldType;
            Source = source;
            RecodeHL7 = recodeHL7;
            // The recoder is required up front, so every built MapField can recode without a null
            // check.
            ReCode = reCode ?? throw new ArgumentNullException(nameof(reCode), "Re-code factory has not been constructed");
        }
        public int RecodeHL7 { get; }
        public HL7MappingSource Source { get; }
        public MapFieldType FieldType { get; }
        public ICanReCode ReCode { get; }
    }
}
