/*
 * A constant recode that always yields an empty string.
 */
namespace LORLANIX.ClientInterfaces.Recodes
{
	public class RecodeEmptyString : ConstantRecode
	{
		protected override string Transform()
		{
			return "";
		}
	}
}
