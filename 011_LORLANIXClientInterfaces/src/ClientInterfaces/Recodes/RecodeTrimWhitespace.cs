/*
 * Trims both ends of the value; a null value stays null.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
	public class RecodeTrimWhitespace : ValueRecode
	{
		protected override string Transform(string value)
		{
			return value?.Trim();
		}
	}
}
