/*
 * Pads a value on the right with the padding character up to fieldLength. Longer values are left
 * unchanged, and null or empty gives an empty string.
 */
namespace LORLANIX.ClientInterfaces
{
	public class LeftJustifiedFieldFormatter : FieldFormatter
	{
		private readonly int fieldLength;
		private readonly char paddingChar;

		public LeftJustifiedFieldFormatter(FieldFormatter formatter, int fieldLength, char paddingChar)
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

			return value.PadRight(fieldLength, paddingChar);
		}
	}
}
