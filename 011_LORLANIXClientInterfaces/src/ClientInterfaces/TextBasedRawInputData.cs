/*
 * Raw input held as a line of text. The same string is stored as Text and passed on as the
 * original text, and the shorter constructor stamps it with DateTime.Now.
 */
namespace LORLANIX.ClientInterfaces;

using System;

public class TextBasedRawInputData : RawInputData, IRawInputDataProperties
{
    public static TextBasedRawInputData Blank()
    {
        return new TextBasedRawInputData("", -1);
    }

    public TextBasedRawInputData(string text, int lineNumber = -1) : this(text, DateTime.Now, lineNumber)
    {
    }

    public TextBasedRawInputData(string text, DateTime timeStamp, int lineNumber = -1) : base(text, timeStamp, lineNumber)
    {
        Text = text;
    }

    public String Text { get; }
}
