/*
 * Defines the comparison operations. Create maps an OperationType to an instance and returns the
 * shared Empty for any other value. Public Evaluate overloads take the input wrapper and convert
 * it to a string or a nullable int to suit the check value's type. They then call protected
 * virtual overloads that return false by default, and subclasses override only the pairs they
 * support, so Matches against an int check value gives false.
 */
using System;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal abstract class Operation
{
    public static readonly Operation Empty = new EmptyOperation();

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
            case OperationType.CheckDate:
                return new CheckDateOperation();
            default:
                // Empty holds no state, so one shared instance serves every unknown type.
                return Empty;
        }
    }

    /// <summary>
    /// Hands off to the evaluator, which calls back the overload for its stored value type.
    /// </summary>
    public bool Evaluate(LayoutConditionEvaluator checkValue,
        LayoutConditionInputValue transmissionValue)
    {
        return checkValue.Evaluate(this, transmissionValue);
    }

    public bool Evaluate(string checkValue,
        LayoutConditionInputValue transmissionValue)
    {
        return Evaluate(checkValue, transmissionValue.AsString());
    }

    public bool Evaluate(string[] checkValue,
        LayoutConditionInputValue transmissionValue)
    {
        return Evaluate(checkValue, transmissionValue.AsString());
    }

    public bool Evaluate(int checkValue,
        LayoutConditionInputValue transmissionValue)
    {
        return Evaluate(checkValue, transmissionValue.AsInt32());
    }

    public bool Evaluate(int[] checkValue,
        LayoutConditionInputValue transmissionValue)
    {
        return Evaluate(checkValue, transmissionValue.AsInt32());
    }

    public override string ToString()
    {
        // Gives the enum member name, e.g. "Contains"; Enum.GetName returns null for an undefined
        // value.
        return Enum.GetName(Type.GetType(), Type);
    }

    protected virtual bool Evaluate(string checkValue,
        string transmissionValue)
    {
        return false;
    }

    protected virtual bool Evaluate(string[] checkValue,
        string transmissionValue)
    {
        return false;
    }

    protected virtual bool Evaluate(int checkValue,
        int? transmissionValue)
    {
        return false;
    }

    protected virtual bool Evaluate(int[] checkValue,
        int? transmissionValue)
    {
        return false;
    }


    private sealed class EmptyOperation : Operation
    {
        public override OperationType Type => OperationType.None;
    }
}
