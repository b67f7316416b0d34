/*
 * Contract with one parameterless Initialize call that takes no arguments and returns nothing.
 */
namespace LORLANIX.Utils.Logging
{
    public interface ILogFactory
    {
        void Initialize();
    }
}
