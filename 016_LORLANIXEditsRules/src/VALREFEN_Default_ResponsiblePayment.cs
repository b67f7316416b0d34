/*
 * Fills default codes into the ten fields FK101021–FK101030, always on element 1 and only in its
 * Input value. SetNo writes "9521" into each field whose Input ParseInteger reads as 0 or whose
 * System value is "-50" or "-70", and does so without looking at the record code. Set50RFP and
 * Set70RFP first require the record code to be "AA", "DA" or "FA". They then overwrite all ten
 * fields with "9523" or "9524" through private helpers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public static class VALREFEN_Default_ResponsiblePayment
    {
        /// <summary>
        /// Unlike the two other public methods here, this one applies to any record code, since it
        /// has no record-code check.
        /// </summary>
        public static void SetNo(IModule module)
        {
            // Same per-field test as the other SetNo rules. Example: Input "0" becomes "9521", and
            // Input "3" becomes "9521" only when System is "-50" or "-70".
            if (cCommonMethods.ParseInteger(module.Fields["FK101021"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101021"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101021"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101021"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101022"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101022"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101022"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101022"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101023"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101023"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101023"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101023"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101024"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101024"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101024"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101024"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101025"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101025"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101025"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101025"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101026"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101026"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101026"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101026"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101027"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101027"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101027"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101027"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK101028"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101028"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101028"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101028"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }

            // FK101029 and FK101030 follow the same rule; the group is the ten consecutive keys
            // FK101021 through FK101030.
            if (cCommonMethods.ParseInteger(module.Fields["FK101029"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101029"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101029"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101029"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK101030"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK101030"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK101030"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK101030"].FieldElements[1][eFieldValueKey.Input] = "9521";
            }

        }
        /// <summary>
        /// Public wrapper that applies the "9523" overwrite only for the three accepted record
        /// codes; any other code, including null, leaves the fields unchanged.
        /// </summary>
        public static void Set50RFP(IModule module)
        {
            // All three codes lead to the same helper, so here the record code acts only as a
            // gate; "AA", "DA" and "FA" records get identical results.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "AA" || module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "DA" || module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "FA")
            {
                Set50rfp(module);

            }
        }
        /// <summary>
        /// Same gate as Set50RFP, leading to the "9524" helper; whichever of the two runs last
        /// determines the value left in the fields.
        /// </summary>
        public static void Set70RFP(IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "AA" || module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "DA" || module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "FA")
            {
                Set70rfp(module);

            }
        }
        /// <summary>
        /// Overwrites all ten fields with "9523" regardless of their Input or System values,
        /// replacing any "9521" that SetNo wrote.
        /// </summary>
        private static void Set50rfp(IModule module)
        {

            module.Fields["FK101021"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101022"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101023"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101024"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101025"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101026"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101027"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101028"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101029"].FieldElements[1][eFieldValueKey.Input] = "9523";
            module.Fields["FK101030"].FieldElements[1][eFieldValueKey.Input] = "9523";
        }

        /// <summary>
        /// Overwrites all ten fields with "9524" without any per-field condition.
        /// </summary>
        private static void Set70rfp(IModule module)
        {

            module.Fields["FK101021"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101022"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101023"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101024"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101025"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101026"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101027"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101028"].FieldElements[1][eFieldValueKey.Input] = "9524";
            module.Fields["FK101029"].FieldElements[1][eFieldValueKey.Input] = "9524";
            // Only Input values change; System values stay as they were, so a later SetNo call
            // still sees any "-50" or "-70" and would replace "9524" with "9521".
            module.Fields["FK101030"].FieldElements[1][eFieldValueKey.Input] = "9524";


        }
    }
}
