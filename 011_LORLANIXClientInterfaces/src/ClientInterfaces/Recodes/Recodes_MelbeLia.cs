/*
 * Provides client recodes built on both value and transmission recodes. The payment recode depends
 * on a static, shared lookup table that pairs each payment code with two field keys. One recode
 * instance can then serve several target fields and answer "1" only for the fields linked to the
 * incoming code. The assessment-date recode reads the assessment type from another element of the
 * same transmission.
 */
using static LORLANIX.ClientInterfaces.MappingTarget;
using System;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.Recodes
{
    public static class Recodes_MelbeLia
    {
        public static IRecode EDIndicator(this IRecode obj)
        {
            // SafeSubstring takes the first five characters. A value starting with "71310", such
            // as "713101234", gives "Y". Anything else, including a shorter value, gives an empty
            // string.
            return obj.AddValueRecode(functionDescription: "IF MISCode 71310* then set ED Indicator to Y",
                                        value => value.SafeSubstring(0, 5) == "71310" ? "Y" : string.Empty);
        }

        public static IRecode ELRINO_PV1_20_ResponsibilityForPayment_MHRS_VALREFEN(this IRecode obj)
        {
            return obj.AddTransmissionRecode(functionDescription: "Determine Responsibility of Payment from PV1.20 for MHRS and VALREFEN",
                                        (transmission, layout, element, value) =>
                                        {

                                            // The field key of the element's target decides which
                                            // flag this call is filling. The delegate runs once
                                            // per target field, and each field answers for itself.
                                            string layoutTarget = element.AsIncomingElement().WinRecsTarget.FieldKey;

                                            // Lookup ignores case. Incoming "h" finds the "H"
                                            // entry, so the result is "1" when the target key is
                                            // "FK300315" or "FK101021" and "0" for any other
                                            // target. A code missing from the table gives "0" for
                                            // every target.
                                            if (truthTable.TryGetValue(value, out string[] allowed))
                                            {
                                                if (layoutTarget == allowed[0] || layoutTarget == allowed[1])
                                                {
                                                    return "1";
                                                }
                                            }
                                            return "0";
                                        });
        }

        /// <summary>
        /// Each entry holds exactly two field keys, and the recode reads both by index. Several
        /// codes share one pair; for example, "C", "10", "11", "12", "R" and "I" all flag the same
        /// fields.
        /// </summary>
        static readonly Dictionary<string, string[]> truthTable =
            new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
            {
                { "H",  new[]{"FK300315", "FK101021"} },
                { "W",  new[]{"FK300316", "FK101022"} },
                { "Q",  new[]{"FK300317", "FK101023"} },
                { "X",  new[]{"FK300317", "FK101023"} },
                { "D",  new[]{"FK300318", "FK101024"} },
                { "N",  new[]{"FK300318", "FK101024"} },
                { "M",  new[]{"FK300319", "FK101025"} },
                { "C",  new[]{"FK300320", "FK101026"} },
                { "10", new[]{"FK300320", "FK101026"} },
                { "11", new[]{"FK300320", "FK101026"} },
                { "12", new[]{"FK300320", "FK101026"} },
                { "R",  new[]{"FK300320", "FK101026"} },
                { "I",  new[]{"FK300320", "FK101026"} },
                { "S",  new[]{"FK300321", "FK101027"} },
                { "E",  new[]{"FK300322", "FK101028"} },
                { "F",  new[]{"FK300322", "FK101028"} },
                { "Z",  new[]{"FK300322", "FK101028"} },
                { "09", new[]{"FK300322", "FK101028"} },
            };

        public static IRecode ELRINO_AssessmentDateBlankIfNotQuarterly(this IRecode obj)
        {
            string quarterlyAssessmentType = "4";

            return obj.AddTransmissionRecode(functionDescription: "ELRINO Return AssessmentDate if AssessmentType is Quarterly, otherwise return Blank.",
                                        (transmission, layout, element, value) =>
                                        {
                                            // A missing assessment-type element throws rather than
                                            // quietly blanking the date.
                                            ILayoutElement assmtTypeElem = layout.LayoutElements["FK300111"] ?? throw new ArgumentException("Cannot find AssessmentType element.");

                                            // The comparison is exact with the captured "4", with
                                            // no trimming. An assessment type of "4" returns the
                                            // incoming date unchanged, and any other type,
                                            // including blank, returns an empty string.
                                            return assmtTypeElem.GetValue(transmission) == quarterlyAssessmentType
                                                    ? value
                                                    : string.Empty;
                                        });
        }
    }
}
