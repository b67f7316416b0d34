/*
 * Carries the context of one recode call: the element, its layout, the value, and either the
 * incoming transmission or the outgoing record. Every derivation (Blank, Result, Recode) returns a
 * new instance, so recodes can be chained without changing the input.
 */
namespace LORLANIX.ClientInterfaces;

using System;
using System.Diagnostics;
using LORLANIX.ClientInterfaces.Plugin;

[DebuggerStepThrough]
public class RecodeParameters : IRecodeParameters
{
    public static RecodeParameters CreateIncomingParameters(ITransmission transmission, ILayout layout, ILayoutElement element, String value)
    {
        // Incoming parameters have no record. Outgoing ones have no transmission and take their
        // layout from the element.
        return new RecodeParameters(null, transmission, layout, element, value);
    }

    public static RecodeParameters CreateOutgoingParameters(IWinRecsRecord record, ILayoutElement element, String value)
    {
        return new RecodeParameters(record, null, element.Layout, element, value);
    }

    RecodeParameters(IWinRecsRecord record, ITransmission transmission, ILayout layout, ILayoutElement element, String value)
    {
        Record = record;
        Transmission = transmission;
        Layout = layout;
        Element = element;
        Value = value;
    }

    /// <summary>
    /// Copies all context from the given parameters and replaces only the value.
    /// </summary>
    RecodeParameters(IRecodeParameters parameters, String newValue)
        : this(parameters.Record, parameters.Transmission, parameters.Layout, parameters.Element, newValue)
    {
    }

    public IWinRecsRecord Record { get; }

    public ITransmission Transmission { get; }
    public ILayout Layout { get; }

    /// <summary>
    /// Represents the actual element which we are pulling the data from. Anyone who implements IRecode may need
    /// to use this property to compare their own conditions which helps get some additional (layout-element-specific) info.
    /// </summary>
    public ILayoutElement Element { get; }
    public String Value { get; }

    /// <summary>
    /// True only when the element's source is an HL7 mapping source; a null element gives false.
    /// </summary>
    public bool IsHL7 => (Element?.Source as MappingSource.HL7MappingSource) != null;

    public IRecodeParameters Blank()
    {
        return new RecodeParameters(this, "");
    }

    public IRecodeParameters Result(String value)
    {
        return new RecodeParameters(this, value);
    }

    public IRecodeParameters Result(int value)
    {
        return Result("" + value);
    }

    /// <summary>
    /// Concatenating with an empty string turns the int 5 into "5" and a null object into an empty
    /// value.
    /// </summary>
    public IRecodeParameters Result(Object? value)
    {
        return Result("" + value);
    }

    public IRecodeParameters Recode<T>() where T : IRecode, new()
    {
        return Recode(new T());
    }

    /// <summary>
    /// Runs the given recode on this instance and returns its result unchanged.
    /// </summary>
    public IRecodeParameters Recode(IRecode recode)
    {
        return recode.Execute(this);
    }

    public override String ToString()
    {
        return Value;
    }
}
