/*
 * Produces one fixed-width piece of a batch record from an HL7 message. An element knows where its
 * value lives, an optional recode, and how many characters it must take. Fill reads the value,
 * recodes it, then pads or cuts it to FieldLength. MappingVisit concatenates these pieces to build
 * the record.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;


namespace LORLANIX.HL7.BIConvertor
{
    public class MappingElement : IMappingElement
    {
        private readonly static ILogger log = Utils.Logging.Log.GetLogger();


        public MappingElement(string indexKey, string fieldKey, int occurrenceNumber, int position, int fieldLength, bool batchRepeat, int recodeHL7, HL7MappingSource source, IHL7Recode mapElementReCode)
        {
            IndexKey = indexKey;
            FieldKey = fieldKey;
            OccurrenceNumber = occurrenceNumber;
            Position = position;
            FieldLength = fieldLength;
            BatchRepeat = batchRepeat;
            Source = source;
            RecodeHL7 = recodeHL7;
            MapElementReCode = mapElementReCode;
        }


        private IHL7Recode MapElementReCode { get; }
        public HL7MappingSource Source { get; }

        public string IndexKey { get; }
        public string FieldKey { get; }
        public int OccurrenceNumber { get; }
        public int Position { get; }
        public int FieldLength { get; }
        public bool BatchRepeat { get; }

        public string Segment => Source.Segment;
        public int SetID => Source.SetID;
        public int FieldID => Source.HL7FieldID;
        public int FieldOccurrence => Source.FieldOccurrence;
        public int Component => Source.Component;
        public int SubComponent => Source.SubComponent;

        public int RecodeHL7 { get; }

        public string Fill(IHL7ProcessingState hl7)
        {
            // A batch-repeat element adds an empty string, not a padded blank, so it takes no
            // width in the record.
            if (BatchRepeat)
                return "";

            var value = hl7.Message.GetValue(Segment, SetID, FieldID, FieldOccurrence, Component, SubComponent);

            // The recode is skipped for HL7's explicit null of two double quotes; that value is
            // then padded like any other.
            if (value != "\"\"" && MapElementReCode != null) {
                try {
                    value = MapElementReCode.Execute(hl7, SetID, value);
                } catch (Exception e) {
                    log.Exception(e);
                    throw;
                }
            }
                
            // E.g. with FieldLength 5, 'AB' becomes 'AB' plus three spaces, while a value of five
            // or more characters goes through Left(5).
            if (value.Length < FieldLength)
                value = value.PadRight(FieldLength, ' ');
            else
                value = value.Left(FieldLength);
            return value;
        }


    }
}
