/*
 * Lets code inside this assembly reach the module behind a record without exposing it publicly.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.Plugin
{
	internal interface IWinRecsRecordInternalOnly
	{
		public IModule InnerModule { get; }
	}
}
