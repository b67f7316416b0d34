/*
 * Compares strings ordinally without regard to case. Compares an int check value with the parsed
 * input, which is null for non-numeric text and so never equal.
 */
using System;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class EqualsOperation : Operation
{
    public override OperationType Type => OperationType.Equals;

    protected override bool Evaluate(string checkValue,
        string transmissionValue)
    {
        return checkValue.Equals(transmissionValue,
            StringComparison.OrdinalIgnoreCase);
    }

    protected override bool Evaluate(int checkValue,
        int? transmissionValue)
    {
        return checkValue == transmissionValue;
    }
}
