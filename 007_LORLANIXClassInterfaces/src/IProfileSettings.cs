/*
 * String-keyed settings with a Check and a Save for each key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileSettings
    {
        string this[string key] { get; set; }

        bool Check(string key);
        void Save(string key);
    }
}
