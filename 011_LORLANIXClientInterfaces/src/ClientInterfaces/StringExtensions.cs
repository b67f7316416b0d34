/*
 * Extension helpers that cut strings without index exceptions, returning a shortened or empty
 * result where String.Substring would throw.
 */
using System;
using System.Diagnostics;

namespace LORLANIX.ClientInterfaces;

public static class StringExtensions
{
    [DebuggerStepThrough]
    public static String? SafeSubstring(this String input, int startIndex, int length, bool defaultEmpty = false)
    {
        // With a null input, the result is null unless defaultEmpty asks for an empty string.
        if (input == null)
        {
            return defaultEmpty ? String.Empty : (String?) null;
        }

        int ilen = input.Length;

        // A negative start counts back from the end and is clamped at 0, and a negative length
        // means "to the end". For example, "ABCDE" with start -2 and length -1 gives start 3, and
        // the call returns "DE".
        if (startIndex < 0)
        {
            startIndex = ilen + startIndex;
            if (startIndex < 0)
                startIndex = 0;
        }

        if (length < 0)
        {
            length = ilen;
        }
        if (ilen >= startIndex + length)
            return input.Substring(startIndex, length);
        
        if (ilen > startIndex)
            return input.Substring(startIndex);
        
        return String.Empty;
    }

    [DebuggerStepThrough]
    public static String? SafeSubstring(this String input, int startIndex, bool defaultEmpty = false)
    {
        return input.SafeSubstring(startIndex, -1, defaultEmpty);
    }

    [DebuggerStepThrough]
    public static String GetFieldByDelimeter(this String input, int pos, char delimeter)
    {
        if (input == null || input.Trim().Length == 0 || pos <= 0)
            return "";

        // Position is 1-based: "a|b|c" with pos 2 returns "b", and pos 4 returns an empty string.
        String[] temp = input.Split(delimeter);
        if (temp.Length < pos)
            return "";

        return temp[pos - 1];
    }
    
    /// <summary>
    /// Return the given value if input is not null or blank, otherwise an empty string
    /// </summary>
    [DebuggerStepThrough]
    public static String GetDefaultIfValueNoBlank(this String input, String defaultValue)
    {
        if (input == null || input.Trim().Length == 0)
            return "";

        return defaultValue;

    }
}
