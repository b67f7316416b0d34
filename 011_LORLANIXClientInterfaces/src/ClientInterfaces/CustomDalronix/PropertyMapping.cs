/*
 * Pairs one reflected property with its field mapping attribute and reads or writes that property
 * on a given object. MappingName falls back to the property name when the attribute has no alias,
 * and questions about field keys are passed to the attribute for each care type.
 */
using System;
using System.Reflection;

namespace LORLANIX.ClientInterfaces.CustomDalronix
{
    internal class PropertyMapping
    {
        private readonly PropertyInfo _property;

        private readonly CJRR.FieldMappingAttribute _attribute;

        public PropertyMapping(
            PropertyInfo property,
            CJRR.FieldMappingAttribute attribute)
        {
            _property = property;
            _attribute = attribute;
        }

        public string Name => _property.Name;

        public string MappingName => _attribute.Alias ?? _property.Name;

        public bool IsLayoutField => _attribute.IsLayoutField;

        public bool SkipImport => _attribute.SkipImport;

        public bool HasFieldKey(CJRR.FieldMappingAttribute.CareType careType)
        {
            return _attribute.HasFieldKey(careType);
        }

        public string GetFieldKey(CJRR.FieldMappingAttribute.CareType careType)
        {
            return _attribute.GetFieldKey(careType);
        }

        public object GetValue(object obj)
        {
            object val = _property.GetValue(obj);
            // For enum-mapped properties the value is returned as an int, while a null from a
            // nullable enum property is kept as null instead of being unboxed.
            if (_attribute is CJRR.EnumFieldMappingAttribute)
            {
                if (val == null && IsPropertyNullable)
                {
                    val = null;
                }
                else
                {
                    val = (int)val;
                }
            }

            return val;
        }

        /// <summary>
        /// True when the property type is a Nullable&lt;T&gt;, such as int? or a nullable enum.
        /// </summary>
        private bool IsPropertyNullable =>
            Nullable.GetUnderlyingType(_property.PropertyType) != null;

        public void SetValue(object obj, object value)
        {
            _property.SetValue(obj, value);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
