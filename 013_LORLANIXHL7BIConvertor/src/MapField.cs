/*
 * Describes one field to read from an HL7 message: a location in its HL7MappingSource plus an
 * optional recode. GetValue reads the raw value at that location and passes it through the recode
 * when there is one. Unlike MappingElement, it neither pads nor truncates the result.
 */
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;
using System;
using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.BIConvertor
{
    public class MapField
    {
        private readonly static ILogger log = Utils.Logging.Log.GetLogger();


        public MapField(MapFieldType type, HL7MappingSource source, int hl7RecodeId, IHL7Recode mapElementRecode)
        {
            MapFieldType = type;
            Source = source;
            HL7RecodeId = hl7RecodeId;
            Recode = mapElementRecode;
        }

        public MapFieldType MapFieldType { get; }
        public int HL7RecodeId { get; }
        public IHL7Recode Recode { get; }
        public HL7MappingSource Source { get; }
        public string Segment => Source.Segment;
        public int SetID => Source.SetID;        
        public int FieldID => Source.HL7FieldID;
        public int FieldOccurrence => Source.FieldOccurrence;
        public int Component => Source.Component;
        public int SubComponent => Source.SubComponent;

        public string GetValue(IHL7ProcessingState hl7)
        {
            var value = hl7.Message.GetValue(Segment, SetID, FieldID, FieldOccurrence, Component, SubComponent);
            // HL7's explicit null, exactly two double-quote characters, is returned untouched and
            // never reaches the recode; any other raw value, such as 'ABC', becomes whatever the
            // recode returns.
            if (value != "\"\"" && Recode != null)
            {
                try
                {
                    value = Recode.Execute(hl7, SetID, value);
                }
                catch (Exception e)
                {
                    log.Exception(e);
                    throw;
                }
            }
                
            return value;
        }

        public override string ToString()
        {
            // Shows only segment, field and occurrence, e.g.
            // 'Segment:PID;FieldID:3;FieldOccurrence:1;', not the set or component numbers.
            return $"{nameof(Segment)}:{Segment};{nameof(FieldID)}:{FieldID};{nameof(FieldOccurrence)}:{FieldOccurrence};";
        }


    }
}
