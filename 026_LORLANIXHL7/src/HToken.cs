/*
 * Base of every node in the message tree: it holds separators fixed at construction and an
 * optional key, and subclasses report data and take writes addressed by HPath.
 */
namespace LORLANIX.HL7
{
    public abstract class HToken
    {
        public HToken(MessageSeparators separators) { Separators = separators; }

        public HKey Key { get; set; }

        // ReSharper disable once ConvertPropertyToExpressionBody
        public string Type
        {
            get { return GetType().Name; }
        }

        public MessageSeparators Separators { get; }

        public abstract bool HasData();

        public abstract void SetValue(HPath path, string value);
    }
}
