/*
 * Reads switches of the form "/Xvalue" from a raw command line into a static dictionary keyed by
 * eCommandLineParams. Parse resets the dictionary, drops everything up to just past ".exe", splits
 * the rest on '/', and matches each item against the thirteen listed parameters by first
 * character. GetParam reads the results, so Parse must run first, and all callers share the same
 * static state.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.WinRecs.ReportSchedule
{
    public static class cCommandLineParserRS
    {
        static private Dictionary<eCommandLineParams, string> commandLineParams;

        static private string CommandLine { get; set; }

        /// <summary>
        /// A fresh dictionary per call means values from an earlier command line do not survive;
        /// GetParam before any Parse finds the field null and throws NullReferenceException.
        /// </summary>
        static public void Parse(string commandLine)
        {
            commandLineParams = new Dictionary<eCommandLineParams, string>();
            InitializeCommandLine(commandLine);
            ParseCommandLine();
        }

        static public string GetParam(eCommandLineParams key)
        {
            // A parameter absent from the command line yields an empty string, never null.
            if (commandLineParams.ContainsKey(key))
                return commandLineParams[key];
            else
                return "";
        }

        static private void SetParam(eCommandLineParams key, string value)
        {
            if (!commandLineParams.ContainsKey(key))
            {
                commandLineParams.Add(key, "");
            }
            commandLineParams[key] = value;
        }

        static private void InitializeCommandLine(string commandLine)
        {
            if (commandLine == null)
                return;

            CommandLine = commandLine.Trim();
            // The cut starts one character past ".exe", normally the space or closing quote, e.g.
            // "Rs.exe /Ax" becomes "/Ax".
            if (commandLine.IndexOf(".exe") > 0)
                CommandLine = commandLine.Substring(Math.Min(commandLine.Length, commandLine.IndexOf(".exe") + 5)).Trim();
        }

        static private void ParseCommandLine()
        {
            // A value that itself contains '/' is cut at that point.
            String[] commandLineItems = CommandLine.Split('/');

            List<eCommandLineParams> commandLineParamsList = SetUpCommandParameterList();
            foreach (eCommandLineParams clp in commandLineParamsList)
            {
                CheckElement(commandLineItems, clp);
                
            }
        }

        static private List<eCommandLineParams> SetUpCommandParameterList()
        {
            return new List<eCommandLineParams>()
            {
                eCommandLineParams.DATA_SOURCE,eCommandLineParams.APP,eCommandLineParams.SERVER,eCommandLineParams.DB_NAME,eCommandLineParams.USER_NAME,eCommandLineParams.PASSWORD,
                eCommandLineParams.VERSION,eCommandLineParams.IFILE,eCommandLineParams.OFILE,eCommandLineParams.HOSPITAL,
                eCommandLineParams.MailSender, eCommandLineParams.SMTPServer, eCommandLineParams.SMTPServerPort
            };
        }

        static private void CheckElement(string[] commandLineItems, eCommandLineParams commandLineParam)
        {
            foreach (string item in commandLineItems)
            {
                
                // Only a one-character StringValue can match, as just the first character is
                // compared; if several items share a letter, the last one wins because SetParam
                // overwrites.
                if (item.Length > 0 && item.ToUpper().Substring(0, 1) == ((Enum)commandLineParam).GetStringValue())
                {
                    SetParam(commandLineParam, item.Substring(1).Trim());
               }
            }
        }
    }
}
