/*
 * Loader that wraps an entry point supplied directly by the subclass in an ApplicationLauncher,
 * reading no files.
 */
using LORLANIX.DynamicLoad.Interfaces;

namespace LORLANIX.DynamicLoad
{
    public abstract class StaticLoader : Loader
    {
        protected abstract IDynamicLoad GetEntryPoint();

        public sealed override ApplicationLauncher LoadApplicationLauncher()
        {
            return new ApplicationLauncher(GetEntryPoint());
        }
    }
}
