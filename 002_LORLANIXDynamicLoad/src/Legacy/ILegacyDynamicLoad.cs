/*
 * Older launch contract whose RunRemote returns a plain integer code.
 */
namespace LORLANIX.DynamicLoad.Legacy
{
	/// <summary>
	/// ILegacyDynamicLoad
	/// </summary>
	public interface ILegacyDynamicLoad
	{
		int RunRemote(params object[] args);

	}
}
