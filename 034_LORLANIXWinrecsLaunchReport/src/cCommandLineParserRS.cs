/*
 * Splits a command line into values held in a static dictionary that other code reads through
 * GetParam. Parse must be called first: it resets the dictionary, drops everything up to and just
 * past the executable name, splits the rest on '/', then for each known parameter takes every item
 * whose first letter equals that parameter's string value. The state is shared by the whole
 * process, so a second Parse replaces the results of the first.
 */
using System;
using LORLANIX.WinRecs.ReportSchedule;
using System.Collections.Generic;


namespace LORLANIX.Winrecs.LaunchReport
{
    public static class cCommandLineParserRS
    {
        private static Dictionary<eCommandLineParams, string> commandLineParams;  
        #region Properties

        private static string CommandLine { get; set; }

        #endregion

        public static void Parse(string commandLine)
        {
            commandLineParams = new Dictionary<eCommandLineParams, string>();
            InitializeCommandLine(commandLine);
            ParseCommandLine();
        }

        /// <summary>
        /// Returns an empty string for any parameter that was not on the command line; the
        /// dictionary exists only after Parse has run.
        /// </summary>
        public static string GetParam(eCommandLineParams key)
        {
            if (commandLineParams.ContainsKey(key))
            {
                return commandLineParams[key];
            }

            return "";
        }

        private static void SetParam(eCommandLineParams key, string value)
        {
            if (!commandLineParams.ContainsKey(key))
            {
                commandLineParams.Add(key, "");
            }

            commandLineParams[key] = value;
        }

        private static void InitializeCommandLine(string commandLine)
        {
            // A null command line leaves CommandLine holding whatever it held before this call.
            if (commandLine == null) return;

            CommandLine = commandLine.Trim();
            if (commandLine.IndexOf(".exe") > 0)
            {
                // Skips ".exe" plus one more character, the closing quote or a space, e.g.
                // "C:\app.exe" /Xabc (path in quotes) becomes /Xabc; Math.Min keeps the index in
                // range when ".exe" ends the string. ".exe" at position 0 is not cut.
                CommandLine = commandLine.Substring(Math.Min(commandLine.Length, commandLine.IndexOf(".exe") + 5)).Trim();
            }
        }

        private static void ParseCommandLine()
        {
            // Splitting on '/' means a value cannot contain a slash; the text before the first '/'
            // is also an item, e.g. "/Xabc /Ydef" gives "", "Xabc " and "Ydef".
            string[] commandItems = CommandLine.Split('/');
            foreach (eCommandLineParams commandLineParam in SetUpCommandParameterList())
            {
                CheckElement(commandItems, commandLineParam);
            }
        }

        private static List<eCommandLineParams> SetUpCommandParameterList()
        {

            return new List<eCommandLineParams>
                       {
                           eCommandLineParams.DATA_SOURCE,
                           eCommandLineParams.APP,
                           eCommandLineParams.SERVER,
                           eCommandLineParams.DB_NAME,
                           eCommandLineParams.USER_NAME,
                           eCommandLineParams.PASSWORD,
                           eCommandLineParams.VERSION,
                           eCommandLineParams.IFILE,
                           eCommandLineParams.OFILE,
                           eCommandLineParams.HOSPITAL,
                           eCommandLineParams.MailSender,
                           eCommandLineParams.SMTPServer,
                           eCommandLineParams.SMTPServerPort,
                           eCommandLineParams.SMTPServerUserName,
                           eCommandLineParams.SMTPServerPassword,
                            eCommandLineParams.SMTPServerSSL,
                           eCommandLineParams.Action

                       };
        }

        private static void CheckElement(string[] commandLineItems, eCommandLineParams commandLineParam)
        {
            foreach (string cmdItem in commandLineItems)
            {
                // Only the upper-cased first character is compared, so "/xabc" and "/Xabc" match
                // alike. If a letter appears twice the later item wins, because SetParam
                // overwrites the earlier value.
                if (cmdItem.Length > 0 && cmdItem.ToUpper().Substring(0, 1) == ((Enum)commandLineParam).GetStringValue())
                {
                    // The value is the rest of the item after its letter, trimmed, e.g. "Xabc "
                    // gives "abc".
                    SetParam(commandLineParam, cmdItem.Substring(1).Trim());
                }
            }
        }
    }
}
