/*
 * Text lookups keyed by caption, menu, label, button or message enums, or by a plain string. The
 * key's type selects the overload.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IStringResource
    {
        string this[eStringResourceCaptions key] { get; }
        string this[eStringResourceMenus key] { get; }
        string this[eStringResourceLabels key] { get; }
        string this[eStringResourceButtons key] { get; }
        string this[eStringResourceMessages key] { get; }
        string this[string key] { get; }
    }
}
