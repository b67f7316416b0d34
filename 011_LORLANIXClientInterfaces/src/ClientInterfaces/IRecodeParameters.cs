/*
 * Context passed through a recode: the record, transmission, layout, element and current value.
 * Blank, Result and Recode each return a parameter object, so steps can be written as one chain of
 * calls. Recode<T> needs a type with a parameterless constructor.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public interface IRecodeParameters
    {
        IWinRecsRecord Record { get; }
        ITransmission Transmission { get; }
        ILayout Layout { get; }
        ILayoutElement Element { get; }
        string Value { get; }
        bool IsHL7 { get; }
        IRecodeParameters Blank();
        IRecodeParameters Result(string value);
        IRecodeParameters Result(int value);
        IRecodeParameters Result(object value);
        IRecodeParameters Recode<T>() where T : IRecode, new();
        IRecodeParameters Recode(IRecode recode);
    }
}
