/*
 * Computes age in whole years from the birth date in FK700252 and an evaluation date, and writes
 * it to two record settings. The evaluation date is the FK700005 display value or, when that is
 * not a date, FK700603's.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_CalculateAge : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_CalculateAge(IModule module) : base(module, "IRRS_LTC_CalcAge")
        {
            Order = 92;
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            int p_AgeYears = 0;
            string p_EvaluationDate = Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.Display];

            if (cCommonMethods.IsDate(p_EvaluationDate) == false)
            {
                p_EvaluationDate = Module.Fields["FK700603"].FieldElements[1][eFieldValueKey.Display];
            }

            // Age stays 0 when either date fails IsDate or when the evaluation date comes before
            // the birth date.
            if (cCommonMethods.IsDate(p_EvaluationDate) == true && cCommonMethods.IsDate(Module.Fields["FK700252"].FieldElements[1][eFieldValueKey.Display]) == true)
            {
                var l_EvaluationDate = cCommonMethods.ParseDateTime(p_EvaluationDate);
                var l_DOB = cCommonMethods.ParseDateTime(Module.Fields["FK700252"].FieldElements[1][eFieldValueKey.Display]);

                if (l_EvaluationDate >= l_DOB)
                {
                    p_AgeYears = l_EvaluationDate.Year - l_DOB.Year;

                    // Subtract a year when the birthday has not yet come in the evaluation year.
                    // For example, a Year difference of 20 with evaluation month/day 3/1 against
                    // birth 3/2 gives 19.
                    if (l_EvaluationDate.Month < l_DOB.Month || (l_EvaluationDate.Month == l_DOB.Month && l_EvaluationDate.Day < l_DOB.Day))
                    {
                        p_AgeYears--;
                    }
                }
            }

            // EffectiveDate receives the FK700252 text even when that text is not a valid date.
            Module.ModuleElement.RecordElement[eRecordSettingKey.EffectiveDate] = Module.Fields["FK700252"].FieldElements[1][eFieldValueKey.Display];
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeYears] = p_AgeYears.ToString();
            Module.ModuleElement.RecordElement[eRecordSettingKey.AgeInYearsEvaluate] = p_AgeYears.ToString();
        }

        #endregion
    }
}
