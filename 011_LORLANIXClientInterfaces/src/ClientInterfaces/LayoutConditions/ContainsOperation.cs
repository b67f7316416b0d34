/*
 * Passes when any entry of the check list equals the transmission value under the inherited Equals
 * rules. An empty list gives false.
 */
using System;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class ContainsOperation : EqualsOperation
{
    public override OperationType Type => OperationType.Contains;

    protected override bool Evaluate(string[] checkValue,
        string transmissionValue)
    {
        return Array.Exists(checkValue, c => Evaluate(c, transmissionValue));
    }

    protected override bool Evaluate(int[] checkValue,
        int? transmissionValue)
    {
        // A null transmission value, meaning non-numeric input, equals no entry, so this returns
        // false.
        return Array.Exists(checkValue, c => Evaluate(c, transmissionValue));
    }
}
