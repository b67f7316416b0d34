/*
 * Profile values by eProfileElement key, with separate checks on a key and on its value, and a
 * Save for each key.
 */
namespace LORLANIX.ClassInterfaces
{
    public interface IProfileElements
    {
        string this[eProfileElement key] { get; set; }

        bool CheckKey(eProfileElement key);
        bool CheckValue(eProfileElement key);
        void Save(eProfileElement key);
    }
}
