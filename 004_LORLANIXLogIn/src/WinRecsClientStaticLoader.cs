using LORLANIX.DynamicLoad;
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.LogIn
{
    /// <summary>
    /// Represents a static loader for the WinRecs dynamic loader object.
    /// </summary>
    public class WinRecsClientStaticLoader : StaticLoader
    {
        protected override IDynamicLoad GetEntryPoint()
        {
            return new LORLANIX.WinRecs.cDynamicLoad();
        }
    }
}
