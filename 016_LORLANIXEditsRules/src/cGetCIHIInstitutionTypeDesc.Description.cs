using System;
using System.ComponentModel;

namespace LORLANIX.EditsRules
{
    public static partial class cGetCIHIInstitutionTypeDesc
    {
        /// <summary>
        /// Description attribute text of an enum member (called by Execute; declared nowhere else). A member
        /// without the attribute gives its name.
        /// </summary>
        private static string GetDescription<T>(T value) where T : Enum
        {
            var field = typeof(T).GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }
    }
}
