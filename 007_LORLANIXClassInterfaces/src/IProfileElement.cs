/*
 * One profile value with a setter, a Fill call and a read-only update flag.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileElement
    {
        bool IsUpdated { get; }
        string Value { get; set; }

        void Fill(string value);
    }
}
