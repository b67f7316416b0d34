/*
 * Holds ELRINO recodes: a value recode that flags codes starting with 71310, and two transmission
 * recodes. One turns a PV1.20 code into a 0/1 indicator for each target field through a
 * case-insensitive table. The other passes an assessment date through only when the layout's
 * FK300111 element holds the quarterly type.
 */
using System;
using System.Collections.Generic;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class RecodeMethodsELRINO
    {
        public static IRecode EDIndicator(this IRecode obj)
        {
            // SafeSubstring takes the first five characters; a value starting with 71310 gives
            // "Y", and every other value gives an empty string.
            return obj.AddValueRecode("IF MISCode 71310* then set ED Indicator to Y",
                                       value => value.SafeSubstring(0, 5) == "71310"
                                                   ? "Y"
                                                   : string.Empty);
        }

        #region PV1.20 values for VALREFEN
        /// <summary>
        /// Maps each PV1.20 code to the two target field keys that receive "1" for it. Keys compare
        /// case-insensitively, and several codes share a pair, for example Q and X, or C, 10, 11,
        /// 12, R and I.
        /// </summary>
        private static readonly Dictionary<string, string[]> truthTable = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["H"]  = new[] { "FK300315", "FK101021" },
            ["W"]  = new[] { "FK300316", "FK101022" },
            ["Q"]  = new[] { "FK300317", "FK101023" },
            ["X"]  = new[] { "FK300317", "FK101023" },
            ["D"]  = new[] { "FK300318", "FK101024" },
            ["N"]  = new[] { "FK300318", "FK101024" },
            ["M"]  = new[] { "FK300319", "FK101025" },
            ["C"]  = new[] { "FK300320", "FK101026" },
            ["10"] = new[] { "FK300320", "FK101026" },
            ["11"] = new[] { "FK300320", "FK101026" },
            ["12"] = new[] { "FK300320", "FK101026" },
            ["R"]  = new[] { "FK300320", "FK101026" },
            ["I"]  = new[] { "FK300320", "FK101026" },
            ["S"]  = new[] { "FK300321", "FK101027" },
            ["E"]  = new[] { "FK300322", "FK101028" },
            ["F"]  = new[] { "FK300322", "FK101028" },
            ["Z"]  = new[] { "FK300322", "FK101028" },
            ["09"] = new[] { "FK300322", "FK101028" }
        };

        public static IRecode ELRINO_PV1_20_ResponsibilityForPayment_MHRS_VALREFEN(this IRecode obj)
        {
            return obj.AddTransmissionRecode(
                    "Determine Responsibility of Payment from PV1.20 for MHRS and VALREFEN",
                    (transmission, layout, element, value) =>
                    {
                        // The field key of the target this element writes to decides which
                        // indicator is being produced.
                        var fieldKey = element.AsIncomingElement().WinRecsTarget.FieldKey;
            
                        // Example: value "d" finds the D entry, so a target of FK300318 or
                        // FK101024 gets "1"; any other target, or a code not in the table, falls
                        // through to "0".
                        if (truthTable.TryGetValue(value, out var sites))
                        {
                            if (fieldKey == sites[0] || fieldKey == sites[1])
                            {
                                return "1";
                            }
                        }
                        return "0";
                    });
        }
        #endregion
        public static IRecode ELRINO_AssessmentDateBlankIfNotQuarterly(this IRecode obj)
        {
            // Captured by the lambda and compared exactly with the assessment type value.
            string quarterlyAssessmentType = "4";
            return obj.AddTransmissionRecode("ELRINO Return AssessmentDate if AssessmentType is Quarterly, otherwise return Blank.",
                                             (t, l, el, v) =>
                                             {
                                                 var assessTypeElement = l.LayoutElements["FK300111"];
                                                 // The assessment type element must exist in the
                                                 // layout; without it the recode throws instead of
                                                 // returning a value.
                                                 if (assessTypeElement == null)
                                                     throw new ArgumentException("Cannot find AssessmentType element.");
                                                 // Example: type "4" returns the incoming date v
                                                 // unchanged; any other type, blank included, returns
                                                 // an empty string.
                                                 if (assessTypeElement.GetValue(t) == quarterlyAssessmentType)
                                                     return v;
                                                 return string.Empty;
                                             });
        }

    }
}
