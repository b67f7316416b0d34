/*
 * Builds "Last, First Middle", leaving out missing parts and their separators. Every argument must
 * be non-null, because Length is read on each.
 */
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cGetFullName
{
    public static string Execute(string lastName, string firstName, string middleName)
    {
        StringBuilder fullName = new StringBuilder();
        fullName.Append(lastName);

        // For example, last "A", first "" and middle "C" gives "A, C"; last "" with first "B" and
        // middle "C" gives "B C".
        if (lastName.Length > 0)
        {
            if (firstName.Length > 0 || middleName.Length > 0)
                fullName.Append(", ");
        }

        fullName.Append(firstName);

        if (middleName.Length > 0)
        {
            if (firstName.Length > 0)
                fullName.Append(" ");
            fullName.Append(middleName);
        }

        return fullName.ToString();
    }
}
