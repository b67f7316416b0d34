/*
 * Adds OneOf, used by ClientInterface.IsAutoBatch; an empty items list gives false.
 */
#nullable enable annotations
using System.Linq;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.ClientInterfaces.Plugin
{
    internal static class PluginExtensions
    {
        public static bool OneOf(this LayoutType value, params LayoutType[] items)
            => items.Any(i => i == value);
    }
}
