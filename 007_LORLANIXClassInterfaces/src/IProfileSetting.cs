/*
 * One setting value with the same shape as IProfileElement: a value, Fill and an update flag.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileSetting
    {
        bool IsUpdated { get; }
        string Value { get; set; }

        void Fill(string value);
    }
}
