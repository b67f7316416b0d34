/*
 * Implements the comparison operators used by layout conditions. Operation.Create maps an
 * OperationType to a subclass, and None or any other value gets the shared Empty instance. The
 * public Evaluate overloads convert the TransmissionValue to the check value's kind, either a
 * string or a nullable int. They then pass it to protected virtual overloads that return false in
 * the base class. Each subclass overrides only the pairs it supports, so an unsupported pair, such
 * as Matches with an Int32 check value, evaluates to false.
 */
using System.Text.RegularExpressions;

namespace LORLANIX.HL7.BIConvertor
{
    internal abstract class Operation
    {
        public abstract OperationType Type { get; }

        public static Operation Create(OperationType operationType)
        {
            switch (operationType)
            {
                case OperationType.Equals:
                    return new EqualsOperation();
                case OperationType.NotEquals:
                    return new NotEqualsOperation();
                case OperationType.Contains:
                    return new ContainsOperation();
                case OperationType.NotContains:
                    return new NotContainsOperation();
                case OperationType.Matches:
                    return new MatchesOperation();
                case OperationType.NotMatches:
                    return new NotMatchesOperation();
                default:
                    return Empty;
            }
        }

        /// <summary>
        /// Empty overrides nothing, so every comparison made through it returns false.
        /// </summary>
        public static readonly Operation Empty = new EmptyOperation();

        private sealed class EmptyOperation : Operation
        {
            public override OperationType Type => OperationType.None;
        }

        public bool Evaluate(LayoutCheckValue checkValue, TransmissionValue transmissionValue)
        {
            // Delegates to the check value, which calls back into the typed overload below.
            return checkValue.Evaluate(this, transmissionValue);
        }

        public bool Evaluate(string checkValue, TransmissionValue transmissionValue)
        {
            return Evaluate(checkValue, transmissionValue.AsString());
        }

        public bool Evaluate(string[] checkValue, TransmissionValue transmissionValue)
        {
            return Evaluate(checkValue, transmissionValue.AsString());
        }

        public bool Evaluate(int checkValue, TransmissionValue transmissionValue)
        {
            // Numeric checks parse the transmission text, and text that is not an integer arrives
            // as null.
            return Evaluate(checkValue, transmissionValue.AsInt32());
        }

        public bool Evaluate(int[] checkValue, TransmissionValue transmissionValue)
        {
            return Evaluate(checkValue, transmissionValue.AsInt32());
        }

        protected virtual bool Evaluate(string checkValue, string transmissionValue)
        {
            return false;
        }

        protected virtual bool Evaluate(string[] checkValue, string transmissionValue)
        {
            return false;
        }

        protected virtual bool Evaluate(int checkValue, int? transmissionValue)
        {
            return false;
        }

        protected virtual bool Evaluate(int[] checkValue, int? transmissionValue)
        {
            return false;
        }

        public override string ToString()
        {
            // Type.GetType() is typeof(OperationType), so this returns the enum member name, for
            // example "Contains".
            return System.Enum.GetName(Type.GetType(), Type);
        }
    }

    internal class EqualsOperation : Operation
    {
        public override OperationType Type => OperationType.Equals;

        protected override bool Evaluate(string checkValue, string transmissionValue)
        {
            // The comparison is ordinal and case-insensitive, so "abc" equals "ABC"; a null
            // transmission value gives false.
            return checkValue.Equals(transmissionValue, System.StringComparison.OrdinalIgnoreCase);
        }

        protected override bool Evaluate(int checkValue, int? transmissionValue)
        {
            // This is a lifted comparison, so a null transmission value never matches; for
            // example, "12a" against 12 is false.
            return checkValue == transmissionValue;
        }
    }

    /// <summary>
    /// Negates only the scalar Equals overloads, so array check values still fall through to the
    /// base and return false.
    /// </summary>
    internal class NotEqualsOperation : EqualsOperation
    {
        public override OperationType Type => OperationType.NotEquals;

        protected override bool Evaluate(string checkValue, string transmissionValue)
        {
            return !base.Evaluate(checkValue, transmissionValue);
        }

        protected override bool Evaluate(int checkValue, int? transmissionValue)
        {
            return !base.Evaluate(checkValue, transmissionValue);
        }
    }

    internal class ContainsOperation : EqualsOperation
    {
        public override OperationType Type => OperationType.Contains;

        protected override bool Evaluate(string[] checkValue, string transmissionValue)
        {
            // True when any entry equals the value under the inherited case-insensitive Equals; an
            // empty array gives false.
            return System.Array.Exists(checkValue, c => Evaluate(c, transmissionValue));
        }

        protected override bool Evaluate(int[] checkValue, int? transmissionValue)
        {
            return System.Array.Exists(checkValue, c => Evaluate(c, transmissionValue));
        }
    }

    /// <summary>
    /// Negated membership, so an empty array gives true.
    /// </summary>
    internal class NotContainsOperation : ContainsOperation
    {
        public override OperationType Type => OperationType.NotContains;

        protected override bool Evaluate(string[] checkValue, string transmissionValue)
        {
            return !base.Evaluate(checkValue, transmissionValue);
        }

        protected override bool Evaluate(int[] checkValue, int? transmissionValue)
        {
            return !base.Evaluate(checkValue, transmissionValue);
        }
    }

    internal class MatchesOperation : Operation
    {
        public override OperationType Type => OperationType.Matches;

        protected override bool Evaluate(string checkValue, string transmissionValue)
        {
            // The transmission value is the input and the check value is the pattern. The match is
            // case-sensitive and unanchored, so "A0" matches "XA01" unless the pattern carries ^
            // and $.
            return Regex.IsMatch(transmissionValue, checkValue);
        }
    }

    internal class NotMatchesOperation : MatchesOperation
    {
        public override OperationType Type => OperationType.NotMatches;

        protected override bool Evaluate(string checkValue, string transmissionValue)
        {
            return !base.Evaluate(checkValue, transmissionValue);
        }
    }
}
