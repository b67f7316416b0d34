/*
 * Read-only view of one profile link, identified by a long LinkID.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IUserProfileLink
    {
        long LinkID { get; }
    }
}
