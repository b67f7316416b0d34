/*
 * Wraps the inner result in double quotes, so a null or empty value becomes two quote characters.
 */
namespace LORLANIX.ClientInterfaces
{
	public class QuotedFieldFormatter : FieldFormatter
	{
		public QuotedFieldFormatter(FieldFormatter formatter) : base(formatter)
		{
		}

		protected override string OnApplyFormat(string value)
		{
			return $"\"{value}\"";
		}
	}
}
