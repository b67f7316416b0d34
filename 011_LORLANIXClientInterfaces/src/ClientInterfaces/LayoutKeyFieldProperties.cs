/*
 * Turns a nullable integer column value into a flags value object that keeps only the Required,
 * NotFiltered and OmitWhenBlank bits and exposes them as booleans. Equality and hashing compare
 * only the kept value.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutKeyFieldProperties : CSharpFunctionalExtensions.ValueObject<LayoutKeyFieldProperties>
    {
        private readonly PropertiesFlags _value;

        public static LayoutKeyFieldProperties Create(int? databaseValue)
        {
            // A missing value maps to Optional, which is zero, so all three bit queries return
            // false and IsValueOptional returns true.
            if (!databaseValue.HasValue)
            {
                return new LayoutKeyFieldProperties(PropertiesFlags.Optional);
            }

            var value = (PropertiesFlags)databaseValue;

            // Masking drops every other bit: 13 (8|4|1) keeps 4|1, so DatabaseValue reads back 5,
            // not 13. OR-ing in Optional adds nothing because it is zero.
            return new LayoutKeyFieldProperties(
                PropertiesFlags.Optional |
                (value & PropertiesFlags.Required) |
                (value & PropertiesFlags.NotFiltered) |
                (value & PropertiesFlags.OmitWhenBlank));
        }

        private LayoutKeyFieldProperties(PropertiesFlags value)
        {
            _value = value;
        }

        /// <summary>
        /// A value is optional when it is not required, or when it is required but omitted when
        /// blank: value 5 gives true and value 1 gives false.
        /// </summary>
        public bool IsValueOptional => !IsValueRequired || IsOmittedWhenBlank;

        public bool IsValueRequired => Is(PropertiesFlags.Required);

        public bool IsFiltered => !IsNotFiltered;

        public bool IsNotFiltered => Is(PropertiesFlags.NotFiltered);

        public bool IsOmittedWhenBlank => Is(PropertiesFlags.OmitWhenBlank);

        public int DatabaseValue
        {
            get { return (int) _value; }
        }

        private bool Is(PropertiesFlags flag)
        {
            return Is(_value, flag);
        }

        private static bool Is(PropertiesFlags value, PropertiesFlags flag)
        {
            return (value & flag) == flag;
        }

        protected override bool EqualsCore(LayoutKeyFieldProperties other)
        {
            return _value == other._value;
        }

        protected override int GetHashCodeCore()
        {
            return 987 ^ _value.GetHashCode();
        }

        [System.Flags]
        private enum PropertiesFlags
        {
            Optional = 0, // E.g. CheckKey = 0, [Optional]
            Required = 1, // E.g. CheckKey = 1, [Required]
            NotFiltered = 2, //E.g. CheckKey = 2, [Required][Top 1], and/or CheckKey=3 [Required][NotFiltered] /[Top 1]
            OmitWhenBlank = 4, // E.g. CheckKey = 4, [Required][OmitWhenBlank],
        }
    }
}
