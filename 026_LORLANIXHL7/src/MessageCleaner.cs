/*
 * Normalizes raw message text: trims it, strips characters outside \n to ~, turns line feeds into
 * carriage returns, collapses runs of them and ends the result with one carriage return.
 */
namespace LORLANIX.HL7
{
    using System.Text.RegularExpressions;

    public static class MessageCleaner
    {
        /// <summary>
        /// The kept range runs from line feed to tilde and includes carriage return. Tab and
        /// everything above tilde are removed.
        /// </summary>
        static readonly Regex nonAscii = new Regex(@"[^\u000A-\u007E]", RegexOptions.Compiled);
        static readonly Regex newLines = new Regex("\n", RegexOptions.Compiled);
        static readonly Regex multipleCR = new Regex("\r\r+", RegexOptions.Compiled);

        public static string Clean(string messageString)
        {
            messageString = messageString.Trim();
            messageString = nonAscii.Replace(messageString, string.Empty);
            messageString = newLines.Replace(messageString, "\r");
            // For example, "\r\n" becomes "\r\r" after the previous step and then a single "\r".
            messageString = multipleCR.Replace(messageString, "\r");
            return messageString + "\r";
        }
    }
}
