/*
 * Forces a value to exactly fieldLength characters: empty or null gives all spaces, short values
 * get spaces on the right, and long values are cut, so with a length of 4, "ab" becomes "ab  ".
 */
namespace LORLANIX.ClientInterfaces
{
	public class FixedWidthFieldFormatter : FieldFormatter
	{
		private readonly int fieldLength;

		public FixedWidthFieldFormatter(FieldFormatter formatter, int fieldLength) : base(formatter)
		{
			this.fieldLength = fieldLength;
		}

		protected override string OnApplyFormat(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return new string(' ', fieldLength);
			}

			if (value.Length == fieldLength)
			{
				return value;
			}

			if (value.Length < fieldLength)
			{
				return value.PadRight(fieldLength);
			}

			return value.Substring(0, fieldLength);
		}
	}
}
