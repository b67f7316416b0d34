/*
 * Wraps one parsed input in a format-specific transmission so that a mapping source can read
 * values from it. Static factories turn raw input into fixed-width text, a delimited field array,
 * an HL7 message or a WinRecs record, each kept as Data in TypedTransmission<T>. GetValue in each
 * variant calls back into the matching MappingSource method, so the source decides how to read and
 * the transmission only tells it which format it holds. The raw input's properties travel with
 * every transmission.
 */
namespace LORLANIX.ClientInterfaces;

using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using LORLANIX.ClientInterfaces.Plugin;

[DebuggerDisplay("{ToString(),nq}")]
public abstract class Transmission : ITransmission
{
    /// <summary>
    /// Placeholder whose GetValue returns the marker text for every source. It has no data object,
    /// and its properties are empty, dated DateTime.MinValue and carry line -1.
    /// </summary>
    private class EmptyTransmission : Transmission
    {
        const String EmptyValue = ">>>EMPTY TRANSMISSION<<<";
        public EmptyTransmission() : base(EmptyTransmissionProperties.Empty)
        {
        }

        public override object? DataObject => null;

        public override String GetValue(MappingSource source)
        {
            return EmptyValue;
        }

        public override String ToString()
        {
            return EmptyValue;
        }

        private class EmptyTransmissionProperties : IRawInputDataProperties
        {
            EmptyTransmissionProperties()
            {
            }

            public static readonly IRawInputDataProperties Empty = new EmptyTransmissionProperties();

            public string OriginalText => string.Empty;

            public DateTime TimeStamp => DateTime.MinValue;

            public int LineNumber => -1;
        }
    }

    /// <summary>
    /// Single shared placeholder for when there is no input to read.
    /// </summary>
    public static ITransmission Empty = new EmptyTransmission();

    public abstract Object DataObject { get; }

    public abstract String GetValue(MappingSource source);

    /// <summary>
    /// Fixed-width data is the raw text unchanged; reading by position is left to the mapping
    /// source.
    /// </summary>
    public static ITransmission FixedWidth(TextBasedRawInputData transmission)
    {
        return FixedWidthTransmissionImpl.Parse(transmission);
    }


    public static ITransmission Delimitted(TextBasedRawInputData transmission, String delimitter)
    {
        return DelimittedTransmissionImpl.Parse(transmission, delimitter);
    }


    public static ITransmission HL7(TextBasedRawInputData transmission, eModuleType moduleType, HL7EventType processEvent)
    {
        return HL7TransmissionImpl.Parse(transmission, moduleType, processEvent);
    }


    /// <summary>
    /// Wraps an already parsed message, so its properties come from blank raw data with empty text
    /// and line -1.
    /// </summary>
    public static ITransmission HL7(HMessage message, eModuleType moduleType, HL7EventType processEvent)
    {
        return HL7TransmissionImpl.Create(message, TextBasedRawInputData.Blank(), moduleType, processEvent);
    }


    /// <summary>
    /// A WinRecs transmission takes its data from the record already held by the raw input, so no
    /// parsing happens.
    /// </summary>
    public static ITransmission WinRecs(WinRecsRecordRawInputData transmission)
    {
        return new WinRecsTransmissionImpl(transmission.Record, transmission);
    }

    /// <summary>
    /// WinRecs raw data becomes a WinRecs transmission, and any other raw data is treated as
    /// fixed-width text.
    /// </summary>
    public static ITransmission Unspecified(RawInputData rawInputData)
    {
        if (rawInputData is WinRecsRecordRawInputData)
            return WinRecs(rawInputData as WinRecsRecordRawInputData);

        return FixedWidth(rawInputData as TextBasedRawInputData);
    }

    protected Transmission(IRawInputDataProperties properties)
    {
        Properties = properties;
    }

    public IRawInputDataProperties Properties { get; }

    /// <summary>
    /// Each variant overrides exactly one of these flags to true; the base class and the empty
    /// transmission report false for all four.
    /// </summary>
    public virtual bool IsFixedWidth => false;

    public virtual bool IsDelimitted => false;

    public virtual bool IsHL7 => false;

    public virtual bool IsWinRecs => false;

    /// <summary>
    /// Holds the parsed input as Data of type T and exposes it untyped as DataObject; a null input
    /// is rejected with ArgumentNullException.
    /// </summary>
    public abstract class TypedTransmission<T> : Transmission
    {
        protected TypedTransmission(T transmission, IRawInputDataProperties properties) : base(properties)
        {
            if (transmission == null)
                throw new ArgumentNullException(nameof(transmission));
            Data = transmission;
        }

        public override Object DataObject => Data;

        public T Data { get; }

        public override String ToString()
        {
            // Falls back to the data's own ToString; the delimited variant overrides this method.
            return Data.ToString();
        }
    }

    sealed class DelimittedTransmissionImpl : DelimittedTransmission
    {
        public static Transmission Parse(TextBasedRawInputData transmission, String delimitChar)
        {
            // Splits the text on the whole delimiter string, so "a,b,,c" split on "," gives four
            // fields, one of them empty.
            return new DelimittedTransmissionImpl(transmission.Text.Split(delimitChar), transmission);
        }

        public DelimittedTransmissionImpl(String[] transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }
    }

    public abstract class DelimittedTransmission : TypedTransmission<String[]>
    {
        public DelimittedTransmission(String[] transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }

        public override bool IsDelimitted => true;

        public override String GetValue(MappingSource source)
        {
            // Hands itself to the source, which performs the delimited read.
            return source.GetDelimittedValue(this);
        }

        public override String ToString()
        {
            // Always joins with "|" whatever delimiter was used to split, so this text serves
            // display only.
            return String.Join("|", Data);
        }
    }

    sealed class FixedWidthTransmissionImpl : FixedWidthTransmission
    {
        public static Transmission Parse(TextBasedRawInputData transmission)
        {
            return new FixedWidthTransmissionImpl(transmission.Text, transmission);
        }

        public FixedWidthTransmissionImpl(String transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }
    }

    public abstract class FixedWidthTransmission : TypedTransmission<String>
    {
        protected FixedWidthTransmission(String transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }

        public override bool IsFixedWidth => true;

        public override String GetValue(MappingSource source)
        {
            return source.GetFixedWidthValue(this);
        }
    }

    sealed class HL7TransmissionImpl : HL7Transmission
    {
#pragma warning disable HAA0601
 // Disable allocations HAA0601 warning -- This is part of the HL7 accept logic -- and since this CLR code isn't key to performance, we're not spending a lot of time optimizing it.  This wouldn't normally be done outside of an optimization process.  Long term, this should be rewritten so this does not happen.
        public static Transmission Parse(TextBasedRawInputData transmission, eModuleType moduleType, HL7EventType processEvent)
        {
            // Parses the raw text with HL7Parser and keeps the raw input as the properties; the
            // module type and event are stored alongside the message.
            return new HL7TransmissionImpl(HL7Parser.Parse(transmission.Text), transmission, moduleType, processEvent);
        }

        public static Transmission Create(HMessage message, IRawInputDataProperties properties, eModuleType moduleType, HL7EventType processEvent)
        {
            return new HL7TransmissionImpl(message, properties, moduleType, processEvent);
        }

        private HL7TransmissionImpl(HMessage transmission, IRawInputDataProperties properties, eModuleType moduleType, HL7EventType processEvent) : base(transmission, properties, moduleType, processEvent)
        {
        }
    }
#pragma warning restore HAA0601

    /// <summary>
    /// Adds the module type and process event that accompany an HL7 message.
    /// </summary>
    public abstract class HL7Transmission : TypedTransmission<HMessage>
    {
        protected HL7Transmission(HMessage transmission, IRawInputDataProperties properties, eModuleType moduleType, HL7EventType processEvent) : base(transmission, properties)
        {
            ModuleType = moduleType;
            ProcessEvent = processEvent;
        }

        public override bool IsHL7 => true;

        public eModuleType ModuleType { get; }

        public HL7EventType ProcessEvent { get; }

        public override String GetValue(MappingSource source)
        {
            return source.GetHL7Value(this);
        }
    }

    private sealed class WinRecsTransmissionImpl : WinRecsTransmission
    {
        public WinRecsTransmissionImpl(IWinRecsRecord transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }
    }

    public abstract class WinRecsTransmission : TypedTransmission<IWinRecsRecord>
    {
        protected WinRecsTransmission(IWinRecsRecord transmission, IRawInputDataProperties properties) : base(transmission, properties)
        {
        }

        public override bool IsWinRecs => true;

        public override String GetValue(MappingSource source)
        {
            return source.GetWinRecsValue(this);
        }
    }
}
