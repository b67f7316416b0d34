using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Holds general static extension methods associated with all recodes.
    /// </summary>
    public static class RecodeMethodsInteger
    {
        /// <summary>
        /// Recode removes trailing characters that are not integers, and
        /// returns the largest integer in the remaining string.
        /// </summary>
        public static IRecode RecodeLargestNumber(this IRecode obj)
        {
            return obj.AddValueRecode("Return largest number from string after removing trailing non-digits, or blank if result is NaN.",
            (value) =>
                {
                    // Remove trailing non-digits (except for the first).
                    for (int i = value.Length - 1; i > 0; i--)
                    {
                        if (Char.IsDigit(value[i]))
                        {
                            break;
                        }

                        value = value.Remove(i, 1);
                    }

                    long ret;

                    // long.TryParse rejects values outside the long range or with any remaining
                    // non-digit, and those give blank. The trimmed string is returned, not the
                    // parsed number, so leading zeros survive.
                    if (!long.TryParse(value, out ret))
                    {
                        return string.Empty;
                    }

                    return value;
                }
            );
        }
    }
}
