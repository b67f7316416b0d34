/*
 * Extension form of String.IsNullOrWhiteSpace, which can be called even on a null string
 * reference.
 */
using System;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return String.IsNullOrWhiteSpace(value);
        }
    }
}
