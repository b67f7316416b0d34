/*
 * Login tracking: List returns a user's entries as a DataSet, while check, insert, delete and both
 * clears return a bool.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IUserLogInTrack
    {
        System.Data.DataSet List(IUser user);
        bool Check();
        bool Insert(IUser user);
        bool Delete();
        bool Clear(long userID);
        bool Clear();
    }
}
