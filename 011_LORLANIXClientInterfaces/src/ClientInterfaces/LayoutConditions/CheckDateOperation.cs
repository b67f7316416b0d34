/*
 * Tests whether the transmission value reads as a date, then compares the outcome, as the text
 * "true" or "false", with the check value, ignoring case.
 */
using System;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutConditions;

internal class CheckDateOperation : Operation
{
    public override OperationType Type => OperationType.CheckDate;

    protected override bool Evaluate(string checkValue,
        string transmissionValue)
    {
        var result = "false";
        // A slash must appear after the first character. When the text fails as given, a
        // three-part value is retried reversed and zero-padded, so "1/2/c" is tested as "c/02/01".
        // Otherwise, slash-free input counts only at exactly 8 characters, after FormatDateFlat.
        if ((transmissionValue.Length > 0) &&
            transmissionValue.IndexOf('/') > 0)
        {
            result = cCommonMethods.IsDate(transmissionValue) ? "true" : "false";
            if (result == "false")
            {
                var splittedData = transmissionValue.Split('/');

                // Check if it has three parts:
                if (splittedData.Length == 3)
                {
                    // We validate the opposite way
                    var valueToCheck1 = splittedData[0].PadLeft(2, '0');
                    var valueToCheck2 = splittedData[1].PadLeft(2, '0');
                    var valueToCheck3 = splittedData[2];
                    result = cCommonMethods.IsDate($"{valueToCheck3}/{valueToCheck2}/{valueToCheck1}")
                        ? "true"
                        : "false";
                }
            }
        }
        else if (transmissionValue.Length == 8)
        {
            // Maybe it doesn't have the '/' character, but in that case it has to be 8 characters.
            result = cCommonMethods.IsDate(cCommonMethods.FormatDateFlat(transmissionValue))
                ? "true"
                : "false";
        }

        // A check value of "true" passes valid dates and "false" passes invalid ones. Any other
        // check value never passes.
        return checkValue.Equals(result, StringComparison.OrdinalIgnoreCase);
    }
}
