/*
 * Describes a record condition with an ID, index key and error text that evaluates an input value,
 * which can be read as text or as an optional integer.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.ClientInterfaces
{
    public interface ILayoutCondition
    {
        int RecordID { get; }
        string IndexKey { get; }
        string Error { get; }
        bool Evaluate(ILayoutConditionInputValue inputValue);
    }

    public interface ILayoutConditionInputValue
    {
        string AsString();
        Nullable<int> AsInt32();
    }
}
