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
            // A null recoder (a RecodeHL7 number the recode factory does not list, such as 0) means
            // no recode.
            ReCode = reCode;
        }
        public int RecodeHL7 { get; }
        public HL7MappingSource Source { get; }
        public MapFieldType FieldType { get; }
        public ICanReCode ReCode { get; }
    }
}
