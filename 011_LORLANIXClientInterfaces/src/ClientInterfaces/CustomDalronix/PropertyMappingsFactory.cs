/*
 * Builds and caches one PropertyMappings per type: Get returns the cached map or creates it on
 * first use, and Create scans the type's public properties for a field mapping attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    internal class PropertyMappingsFactory
    {
        private readonly Dictionary<Type, PropertyMappings> _propertyMappings;

        public PropertyMappingsFactory()
        {
            _propertyMappings = new Dictionary<Type, PropertyMappings>();
        }

        public PropertyMappings Get<T>()
        {
            if (!_propertyMappings.TryGetValue(typeof(T), out PropertyMappings map))
            {
                map = _propertyMappings[typeof(T)] = Create<T>();
            }

            return map;
        }

        private static PropertyMappings Create<T>()
        {
            // Only properties carrying at least one FieldMappingAttribute, or a subclass of it,
            // are mapped; all other properties are ignored.
            var propertiesWithFieldMapping = typeof(T).GetProperties()
                .Where(p => p.GetCustomAttributes(true).OfType<CJRR.FieldMappingAttribute>().Any()).ToList();

            IDictionary<string, PropertyMapping> map = new Dictionary<string, PropertyMapping>();
            foreach (var property in propertiesWithFieldMapping)
            {
                // If a property has several such attributes, the first one returned is used.
                var fieldMapping = property.GetCustomAttributes(true).OfType<CJRR.FieldMappingAttribute>().First();

                map.Add(property.Name, new PropertyMapping(property, fieldMapping));
            }

            return new PropertyMappings(map);
        }
    }
}
