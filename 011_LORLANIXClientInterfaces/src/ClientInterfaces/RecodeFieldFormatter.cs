/*
 * Formatter that recodes a field value: it builds outgoing recode parameters from the element and
 * the value, applies the recode, and returns an empty string when the result is null. The given
 * decorator goes to the base formatter.
 */
namespace LORLANIX.ClientInterfaces
{
    public class RecodeFieldFormatter : FieldFormatter
    {
        private readonly ILayoutElement element;
        private readonly IRecode recode;

        public RecodeFieldFormatter(FieldFormatter decorator, ILayoutElement element, IRecode recode) :
            base(decorator)
        {
            this.element = element;
            this.recode = recode;
        }

        protected override string OnApplyFormat(string value)
        {
            var parameters = RecodeParameters.CreateOutgoingParameters(null, element, value);
            var recodedValue = parameters.Recode(recode);
            return recodedValue.Value ?? string.Empty;
        }
    }
}
