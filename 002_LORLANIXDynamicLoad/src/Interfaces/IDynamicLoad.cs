namespace LORLANIX.DynamicLoad.Interfaces
{
	/// <summary>
	/// Interface to Interface for assemblies that want to be launched
	/// </summary>
	public interface IDynamicLoad
	{
		eUnloadState Run(params object[] args);
	}
}
