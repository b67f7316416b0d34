/*
 * Calls SafeSubstring with the negated character count and true, so a numberChars of 4 passes -4.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.Recodes
{
	public class RecodeRightString : ValueRecode
	{
		readonly int numberChars;

		public RecodeRightString(int numberChars)
		{
			this.numberChars = numberChars;
		}

		protected override string Transform(string value)
		{
			return value.SafeSubstring(-numberChars, true);
		}
	}
}
