/*
 * Fills in default codes on groups of numbered fields of a module. The group depends on the record
 * code: "AA" uses FK100311–FK100317, "DA" uses FK100411–FK100419 and "FA" uses FK100511–FK100517.
 * Each of the three public entry points reads the record code and passes the module to the
 * matching private helper. SetNo writes "9101" only into fields that are empty-like or carry a
 * System value of "-50" or "-70". Set50 and Set70 overwrite the whole group with "9103" or "9104".
 * Only the Input value of element 1 of each field changes; System values are read, never written.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Static class with no fields, so all state lives in the IModule passed to each call and
    /// repeated calls act only through what earlier calls wrote into it.
    /// </summary>
    public static class VALREFEN_Default_Living
    {
        /// <summary>
        /// Entry point for the conditional default: dispatches on the record code to SetNoA, SetNoD
        /// or SetNoF, each of which fills only fields that qualify and leaves others as entered.
        /// </summary>
        public static void SetNo(IModule module)
        {


            // The record code is matched with ordinal, case-sensitive string equality; a code
            // other than "AA", "DA" or "FA" (including null) matches no branch and the module is
            // returned untouched.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "AA")
            {
                // For an "AA" record, only the seven FK1003xx fields are affected.
                SetNoA(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "DA")
            {
                // For a "DA" record, the nine FK1004xx fields are affected, subject to the
                // FK100915 gate inside the helper.
                SetNoD(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "FA")
            {
                SetNoF(module);
            }
        }
        /// <summary>
        /// Entry point that writes "9103" across the whole field group chosen by record code, with
        /// the same three codes and the same no-op for any other code as SetNo.
        /// </summary>
        public static void Set50(IModule module)
        {


            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "AA")
            {
                Set50A(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "DA")
            {
                Set50D(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "FA")
            {
                Set50F(module);
            }
        }
        /// <summary>
        /// Same dispatch as Set50 but the helpers write "9104"; calling Set50 and then Set70 leaves
        /// "9104", since each overwrites without checking the current value.
        /// </summary>
        public static void Set70(IModule module)
        {


            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "AA")
            {
                Set70A(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "DA")
            {
                Set70D(module);
            }
            else if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordCode] == "FA")
            {
                Set70F(module);
            }
        }


        /// <summary>
        /// Applies the conditional default to FK100311–FK100317 one field at a time, so one
        /// qualifying field does not affect its neighbours.
        /// </summary>
        private static void SetNoA(IModule module)
        {
            // A field qualifies when ParseInteger reads its Input as 0 or when its System value is
            // exactly "-50" or "-70"; the System test applies even to a nonzero Input. Example:
            // Input "0" with System "" becomes "9101", Input "5" with System "-70" also becomes
            // "9101", and Input "5" with System "" is kept.
            if (cCommonMethods.ParseInteger(module.Fields["FK100311"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100311"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100311"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100311"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }
            if (cCommonMethods.ParseInteger(module.Fields["FK100312"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100312"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100312"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100312"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK100313"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100313"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100313"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100313"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK100314"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100314"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100314"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100314"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK100315"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100315"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100315"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100315"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK100316"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100316"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100316"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100316"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

            if (cCommonMethods.ParseInteger(module.Fields["FK100317"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100317"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100317"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100317"].FieldElements[1][eFieldValueKey.Input] = "9101";
            }

        }

        /// <summary>
        /// Conditional default for the nine FK1004xx fields of a "DA" record, using the same
        /// per-field rule as SetNoA.
        /// </summary>
        private static void SetNoD(IModule module)
        {
            // Gate shared with Set50D and Set70D: when the valid value of element 1 of FK100915 is
            // "8", none of the FK1004xx fields is touched. Any other value, including an empty
            // one, lets the defaults apply.
            if (GetFieldValidValue(GetFieldElement(module, "FK100915", 1)) != "8")
            {
                // Each of the nine checks below stands alone, so a field already holding a nonzero
                // Input with a System value other than "-50" or "-70" keeps its Input.
                if (cCommonMethods.ParseInteger(module.Fields["FK100411"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100411"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100411"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100411"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100412"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100412"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100412"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100412"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100413"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100413"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100413"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100413"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100414"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100414"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100414"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100414"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100415"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100415"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100415"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100415"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100416"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100416"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100416"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100416"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100417"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100417"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100417"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100417"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100418"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100418"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100418"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100418"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

                if (cCommonMethods.ParseInteger(module.Fields["FK100419"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100419"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100419"].FieldElements[1][eFieldValueKey.System] == "-70")
                {
                    module.Fields["FK100419"].FieldElements[1][eFieldValueKey.Input] = "9101";
                }

            }
        }

        /// <summary>
        /// Conditional default for FK100511–FK100517 of an "FA" record; unlike SetNoD it has no
        /// gating field.
        /// </summary>
        private static void SetNoF(IModule module)
        {
            // Same test as the other groups: a zero Input or a System value of "-50" or "-70"
            // leads to "9101".
            if (cCommonMethods.ParseInteger(module.Fields["FK100511"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100511"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100511"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100511"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            if (cCommonMethods.ParseInteger(module.Fields["FK100512"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100512"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100512"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100512"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            if (cCommonMethods.ParseInteger(module.Fields["FK100513"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100513"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100513"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100513"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            if (cCommonMethods.ParseInteger(module.Fields["FK100514"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100514"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100514"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100514"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            if (cCommonMethods.ParseInteger(module.Fields["FK100515"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100515"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100515"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100515"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            if (cCommonMethods.ParseInteger(module.Fields["FK100516"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100516"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100516"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100516"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }


            // Last field of the "FA" group; FK100518 and above are outside the range this method
            // fills.
            if (cCommonMethods.ParseInteger(module.Fields["FK100517"].FieldElements[1][eFieldValueKey.Input]) == 0 || module.Fields["FK100517"].FieldElements[1][eFieldValueKey.System] == "-50" || module.Fields["FK100517"].FieldElements[1][eFieldValueKey.System] == "-70")
            {
                module.Fields["FK100517"].FieldElements[1][eFieldValueKey.Input] = "9101";

            }
        }


        /// <summary>
        /// Writes "9103" into all seven FK1003xx fields whatever they held, so any earlier SetNo
        /// result or entered value is replaced.
        /// </summary>
        private static void Set50A(IModule module)
        {
            module.Fields["FK100311"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100312"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100313"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100314"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100315"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100316"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100317"].FieldElements[1][eFieldValueKey.Input] = "9103";
        }

        /// <summary>
        /// Unconditional "9103" for the FK1004xx group, except that the FK100915 gate can block all
        /// nine writes together.
        /// </summary>
        private static void Set50D(IModule module)
        {
            // With FK100915 at "8", the FK1004xx Inputs keep whatever they held before this call.
            if (GetFieldValidValue(GetFieldElement(module, "FK100915", 1)) != "8")
            {
                module.Fields["FK100411"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100412"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100413"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100414"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100415"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100416"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100417"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100418"].FieldElements[1][eFieldValueKey.Input] = "9103";
                module.Fields["FK100419"].FieldElements[1][eFieldValueKey.Input] = "9103";
            }
        }

        /// <summary>
        /// Writes "9103" into all seven FK1005xx fields with no condition and no gating field.
        /// </summary>
        private static void Set50F(IModule module)
        {
            module.Fields["FK100511"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100512"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100513"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100514"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100515"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100516"].FieldElements[1][eFieldValueKey.Input] = "9103";
            module.Fields["FK100517"].FieldElements[1][eFieldValueKey.Input] = "9103";

        }
        /// <summary>
        /// Same seven FK1003xx fields as Set50A, overwritten with "9104".
        /// </summary>
        private static void Set70A(IModule module)
        {
            module.Fields["FK100311"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100312"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100313"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100314"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100315"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100316"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100317"].FieldElements[1][eFieldValueKey.Input] = "9104";
        }

        /// <summary>
        /// Same gate and nine fields as Set50D, but the value written is "9104".
        /// </summary>
        private static void Set70D(IModule module)
        {
            // The gate is checked again here rather than shared, so each entry point respects
            // FK100915 on its own.
            if (GetFieldValidValue(GetFieldElement(module, "FK100915", 1)) != "8")
            {
                module.Fields["FK100411"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100412"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100413"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100414"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100415"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100416"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100417"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100418"].FieldElements[1][eFieldValueKey.Input] = "9104";
                module.Fields["FK100419"].FieldElements[1][eFieldValueKey.Input] = "9104";
            }
        }

        /// <summary>
        /// Writes "9104" into all seven FK1005xx fields without checking their current values.
        /// </summary>
        private static void Set70F(IModule module)
        {

            module.Fields["FK100511"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100512"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100513"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100514"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100515"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100516"].FieldElements[1][eFieldValueKey.Input] = "9104";
            module.Fields["FK100517"].FieldElements[1][eFieldValueKey.Input] = "9104";
        }

    }
}
