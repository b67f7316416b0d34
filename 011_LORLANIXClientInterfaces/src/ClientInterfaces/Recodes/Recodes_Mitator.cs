using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Mitator
    {
        public static IRecode RecodeRegisterNumberMitator(this IRecode obj)
        {
            return obj.AddValueRecode(
                "Mitator: Register Number",
                (value) =>
                {
                    // Values of 5 characters or fewer return empty; the length argument uses the
                    // untrimmed length while the source is trimmed.
                    return value == null || value.Length <= 5 ? "" : LORLANIX.Common.cCommonMethods.SubString(value.Trim(), 2, value.Length - 5);
                });
        }

        /// <summary>
        /// Keys ignore case. Column 0 is the VALREFEN target field key and column 1 the OTN one.
        /// </summary>
        private static readonly Dictionary<string, string[]> truthTable = new(System.StringComparer.OrdinalIgnoreCase)
        {                   //         VALREFEN         OTN
            {"01", new[] { "FK700352", "FK101021" } },
            {"02", new[] { "FK700357", "FK101022" } },
            {"03", new[] { "FK700353", "FK101023" } },
            {"07", new[] { "FK700360", "FK101027" } },
            {"08", new[] { "FK700361", "FK101029" } },
            {"50", new[] { "FK700358", "FK101024" } }
        };
        public static IRecode Mitator_ResponsibilityForPayment_IRRS_VALREFEN(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                "Determine Responsibility of Payment from PV1.20 for IRRS and VALREFEN",
                (transmission, layout, element, value) =>
                {
                    var winRecsFieldKey = element.AsIncomingElement().WinRecsTarget.FieldKey;

                    // Returns 1 only when the code is listed and this element targets the VALREFEN
                    // field for it; unlisted codes and OTN targets give 0.
                    if (truthTable.TryGetValue(value, out var target) && winRecsFieldKey == target[0])
                        return "1";
                    return "0";
                });
        }
    }
}
