namespace LORLANIX.DynamicLoad
{
    /// <summary>
    /// Responsible for loading the appropriate instance of the ApplicationLauncher
    /// whether or in debug mode or not.
    /// </summary>
    public abstract class Loader
    {
        public abstract ApplicationLauncher LoadApplicationLauncher();


    }
}
