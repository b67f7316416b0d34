/*
 * Holds property mappings keyed by property name, copied from the given map at construction so
 * later changes to that map do not show here, and offers filtered lists of them.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    internal class PropertyMappings
    {
        private readonly IReadOnlyDictionary<string, PropertyMapping> _propertyMappings;

        public PropertyMappings(IDictionary<string, PropertyMapping> map)
        {
            _propertyMappings = new Dictionary<string, PropertyMapping>(map);
        }

        public IReadOnlyDictionary<string, PropertyMapping> Mappings => _propertyMappings;

        public PropertyMapping this[string key] => _propertyMappings[key];

        public IReadOnlyList<PropertyMapping> AllProperties => _propertyMappings.Values.ToList();

        public IReadOnlyList<PropertyMapping> LayoutProperties => AllProperties.Where(v => v.IsLayoutField).ToList();

        /// <summary>
        /// A property is importable for a care type only if it is not marked SkipImport and its
        /// attribute has a field key for that care type.
        /// </summary>
        public IReadOnlyList<PropertyMapping> ImportableProperties(CJRR.FieldMappingAttribute.CareType careType)
        {
            return AllProperties.Where(v => !v.SkipImport && v.HasFieldKey(careType)).ToList();
        }
    }
}
