/*
 * Returns length characters from startIndex; Substring throws when that range runs past the
 * value's end.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
	public class RecodeSubstring : ValueRecode
	{
		readonly int startIndex;
		readonly int length;

		public RecodeSubstring(int startIndex, int length)
		{
			this.startIndex = startIndex;
			this.length = length;
		}

		protected override string Transform(string value)
		{
			return value.Substring(startIndex, length);
		}
	}
}
