/*
 * Holds one script's text; IsValid is true only when that text is non-null and non-empty.
 */
namespace LORLANIX.WinRecs
{
    public class Script
    {
        public Script(string text)
        {
            Text = text;
        }

        public bool IsValid { get { return (Text?.Length ?? 0) > 0;  } }

        public string Text { get; private set; }
    }
}
