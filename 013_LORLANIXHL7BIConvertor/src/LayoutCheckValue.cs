/*
 * Turns a condition's raw text into a typed check value that drives an Operation. Create parses
 * the text according to ConditionValueType and returns a matching subclass. Evaluate on that
 * subclass calls back into the Operation overload for its own type, so the operation receives the
 * check value already typed. Integers that fail to parse become int.MinValue, which serves here as
 * the marker for no value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.HL7.BIConvertor
{
    internal abstract class LayoutCheckValue
    {
        /// <summary>
        /// An unknown ConditionValueType throws ArgumentOutOfRangeException rather than falling
        /// back to a string check.
        /// </summary>
        public static LayoutCheckValue Create(ConditionValueType valueType, string rawValue)
        {
            switch (valueType)
            {
                case ConditionValueType.String:
                    return Create(rawValue.Trim());
                case ConditionValueType.StringArray:
                    // The casts make these calls bind to the IEnumerable overloads of Create.
                    return Create((IEnumerable<string>)ToStringArray(rawValue));
                case ConditionValueType.Int32:
                    return Create(ToInt32(rawValue));
                case ConditionValueType.Int32Array:
                    return Create((IEnumerable<int>)ToInt32Array(rawValue));
                default:
                    throw new ArgumentOutOfRangeException(nameof(valueType), valueType, $"Invalid value for {nameof(valueType)} of {valueType}.");
            }
        }

        public abstract bool Evaluate(Operation operation, TransmissionValue transmissionValue);

        private static LayoutCheckValue Create(string value)
        {
            return new StringLayoutCheckValue(value);
        }

        private static LayoutCheckValue Create(IEnumerable<string> value)
        {
            return new StringArrayLayoutCheckValue(value);
        }

        private static LayoutCheckValue Create(int value)
        {
            return new Int32LayoutCheckValue(value);
        }

        private static LayoutCheckValue Create(IEnumerable<int> value)
        {
            return new Int32ArrayLayoutCheckValue(value);
        }

        /// <summary>
        /// Splits on commas, trims each piece and drops blank ones, so " A, ,B," gives ["A", "B"].
        /// </summary>
        private static string[] ToStringArray(string value)
        {
            return value
                .Split(',')
                .Select(s => s?.Trim())
                .Where(HasValue)
                .ToArray();
        }

        /// <summary>
        /// Pieces that do not parse are dropped, so "1, x, 3" gives [1, 3]; a literal -2147483648
        /// equals the marker and is dropped as well.
        /// </summary>
        private static int[] ToInt32Array(string value)
        {
            return ToStringArray(value)
                .Select(ToInt32)
                .Where(HasValue)
                .ToArray();
        }

        private static int ToInt32(string value)
        {
            // A scalar Int32 condition whose text does not parse keeps int.MinValue as its check
            // value.
            return int.TryParse(value, out var i) ? i : int.MinValue;
        }

        private static bool HasValue(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        private static bool HasValue(int value)
        {
            return value != int.MinValue;
        }
    }

    internal class StringLayoutCheckValue : LayoutCheckValue
    {
        private readonly string value;

        public StringLayoutCheckValue(string value)
        {
            this.value = value;
        }

        public override bool Evaluate(Operation operation, TransmissionValue transmissionValue)
        {
            return operation.Evaluate(value, transmissionValue);
        }

        public override string ToString()
        {
            // Quotes the value so that text printed by LayoutCondition.ToString shows string
            // checks apart from numbers.
            return $"\"{value}\"";
        }
    }

    internal class Int32LayoutCheckValue : LayoutCheckValue
    {
        private readonly int value;

        public Int32LayoutCheckValue(int value)
        {
            this.value = value;
        }

        public override bool Evaluate(Operation operation, TransmissionValue transmissionValue)
        {
            return operation.Evaluate(value, transmissionValue);
        }

        public override string ToString()
        {
            return $"{value}";
        }
    }
}
