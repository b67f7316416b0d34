/*
 * Groups a chart layout and a visit layout with one parameterless action method.
 */
namespace LORLANIX.ClientInterfaces
{
    public interface IMyLayoutSet
    {
        ILayout Chart { get; }

        ILayout Visit { get; }

        void DoThatThang();
    }
}
