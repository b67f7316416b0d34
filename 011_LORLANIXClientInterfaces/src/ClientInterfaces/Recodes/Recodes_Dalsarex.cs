using LORLANIX.ClientInterfaces.Plugin;
using System;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_Dalsarex
    {
        // Truth table: PV1‑20 value → { IRRS_fieldkey, VALREFEN_fieldkey }
        private static readonly Dictionary<string, string[]> truthTable =
            new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
            {
                ["01"] = new[] { "FK700352", "FK101021" },  // IRRS, VALREFEN
                ["02"] = new[] { "FK700357", "FK101022" },  // IRRS, VALREFEN
                ["03"] = new[] { "FK700353", "FK101023" },  // IRRS, VALREFEN
                ["04"] = new[] { "FK700354", "FK101024" },  // IRRS, VALREFEN
                ["05"] = new[] { "FK700355", "FK101025" },  // IRRS, VALREFEN
                ["07"] = new[] { "FK700360", "FK101027" },  // IRRS, VALREFEN
                ["08"] = new[] { "FK700361", "FK101029" },  // IRRS, VALREFEN
                ["09"] = new[] { "FK700358", "FK101028" },  // IRRS, VALREFEN
                ["10"] = new[] { "FK700359", ""         },  // IRRS, VALREFEN
                ["11"] = new[] { ""        , "FK101030" },  // IRRS, VALREFEN
            };

        // Stateless recode for PV1-20
        public static IRecode Dalsarex_ResponsibilityForPayment_IRRS_VALREFEN(this IRecode obj)
        {
            // Sets "1" only on the IRRS or VALREFEN field that the PV1-20 code maps to, and "0" on
            // every other target, including for codes missing from the table such as "06".
            return obj.AddTransmissionRecode(
                "Determine Responsibility of Payment from PV1.20 for IRRS and VALREFEN",
                (transmission, layout, element, value) =>
                {
                    var target = element.AsIncomingElement().WinRecsTarget;
                    string fieldKey = target.FieldKey;

                    // The empty entries can never match a real field key, so code "10" flags IRRS
                    // only and code "11" flags VALREFEN only.
                    if (truthTable.TryGetValue(value, out var fields) &&
                        (fieldKey == fields[0] || fieldKey == fields[1]))
                    {
                        return "1";
                    }
                    return "0";
                }
            );
        }
    }
}
