namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Servers as the base class for a factory that will generate
    /// the correct loader based on whether or not we are in debug mode.
    /// </summary>
    /// 
    /// We need a corresponding static client factory in the class library so
    /// we can use the same launcher for both client and server.
    public abstract class LoaderFactory
    {
        public abstract StaticLoader CreateStaticLoader();
        protected abstract DynamicLoader CreateDynamicLoader();

        public Loader CreateLoader()
        {
            if (DebugMode.IsEnabled)
            {
                return CreateStaticLoader();
            }
            return CreateDynamicLoader();
        }
    }
}
