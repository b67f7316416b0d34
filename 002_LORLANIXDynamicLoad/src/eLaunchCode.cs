/*
 * Launch result codes; NORMAL, zero, is the only value defined.
 */
namespace LORLANIX.DynamicLoad
{
	public enum eLaunchCode
	{
		NORMAL = 0
	}
}
