/*
 * Pads a value on the left with the padding character up to fieldLength, so with '0' and a length
 * of 5, "42" becomes "00042". Null or empty gives an empty string.
 */
namespace LORLANIX.ClientInterfaces
{
	public class RightJustifiedFieldFormatter : FieldFormatter
	{
		private readonly int fieldLength;
		private readonly char paddingChar;

		public RightJustifiedFieldFormatter(FieldFormatter formatter, int fieldLength, char paddingChar)
			: base(formatter)
		{
			this.fieldLength = fieldLength;
			this.paddingChar = paddingChar;
		}

		protected override string OnApplyFormat(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}

			return value.PadLeft(fieldLength, paddingChar);
		}
	}
}
