using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Creates a mapping post-file step to perform any adjustments to the map before creating an interchange
    /// </summary>
    internal static class cMappingPostFillFactory
    {

        /// <summary>
        /// Always returns null, so the post-fill step in Mappings is skipped.
        /// </summary>
        public static IMappingPostFill Create(IMapping mapping)
        {
            return null;
        }

    }
}
