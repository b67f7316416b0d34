/*
 * Parses a command line of slash-separated switches into a static table of named parameters. Parse
 * must run before GetParam, because the table is only created there, and each Parse replaces it.
 * InitializeCommandLine trims the text and drops everything up to the executable name.
 * ParseCommandLine then splits the rest on '/', and CheckElement matches each piece against every
 * known key by its first letter. Keys that never match are absent from the table and read back as
 * an empty string.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cCommandLineParserEE
    {
        private static Dictionary<eCommandLineParams, string> commandLineParams;

        #region properties
        private static string CommandLine { get; set; }
        #endregion

        #region interface methods

        public static void Parse(string commandLine)
        {
            commandLineParams = new Dictionary<eCommandLineParams, string>();
            InitializeCommandLine(commandLine);
            ParseCommandLine();
        }

        public static string GetParam(eCommandLineParams key)
        {
            if (commandLineParams.ContainsKey(key)) return commandLineParams[key];
            return "";
        }
        #endregion

        #region private methods

        private static void SetParam(eCommandLineParams key, string value)
        {
            // The key is added first so that the assignment below both inserts and overwrites; a
            // later match for the same key replaces an earlier one.
            if (!commandLineParams.ContainsKey(key)) commandLineParams.Add(key, "");
            commandLineParams[key] = value;
        }

        private static void InitializeCommandLine(string commandLine)
        {
            if (commandLine == null) return;
            // The step below cuts at the '.exe' index plus 5, which skips the four extension
            // characters and the one character after them, such as a closing quote or a space.
            CommandLine = commandLine.Trim();
            // strip out executable exe file in command line
            if (commandLine.IndexOf(".exe") > 0) CommandLine = commandLine.Substring(commandLine.IndexOf(".exe") + 5).Trim();
        }

        private static void ParseCommandLine()
        {
            // Text before the first '/' becomes the first item and is matched like any other
            // piece.
            var commandLineItems = CommandLine.Split('/');
            foreach (var item in SetUpCommandParameterList())
            {
                CheckElement(commandLineItems, item);
            }
        }

        private static List<eCommandLineParams> SetUpCommandParameterList()
        {
            return new List<eCommandLineParams>()
                       {
                        eCommandLineParams.DATA_SOURCE,
                        eCommandLineParams.APP,
                        eCommandLineParams.SERVER,
                        eCommandLineParams.DB_NAME,
                        eCommandLineParams.USER_NAME,
                        eCommandLineParams.PASSWORD,
                        eCommandLineParams.VERSION,
                        eCommandLineParams.IFILE,
                        eCommandLineParams.OFILE
                       };
        }

        private static void CheckElement(string[] commandLineItems, eCommandLineParams commandLineParam)
        {
            foreach (var item in commandLineItems)
            {
                if (item.Length <= 0) continue;
                // The upper-cased first character is compared with the key's string value, so only
                // single-character values can match; for a key whose value were 'S', the piece
                // 'sMyServer ' would yield 'MyServer'.
                if (item.ToUpper().Substring(0, 1) != commandLineParam.GetStringValue()) continue;
                SetParam(commandLineParam, item.Substring(1).Trim());
            }
        }
        #endregion
    }
}
