/*
 * String settings read and written by eFileSetting key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IFileSettings
    {
        string this[eFileSetting key] { get; set; }
    }
}
