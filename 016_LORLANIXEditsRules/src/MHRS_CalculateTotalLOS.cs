/*
 * Subtracts vacation days in FK302407 from the total length of stay in FK302713, which
 * MHRS_CalculateLOS writes, and stores the result in FK302714. It returns without writing when no
 * method is set. Order is set to 94.
 */
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_CalculateTotalLOS : cFunction
    {

        public MHRS_CalculateTotalLOS(IModule module)
            : base(module, "MHRS_Disch_Admit_CalcTotalLOS")
        {
            Order = 94;
        }

        public override void Execute(int occurrenceNumber)
        {
            string strLOSCalcMethod = Module.ModuleElement.RecordElement[eRecordSettingKey.EREC_SETTING_LOS_EXP_Calculation_Method];
            if (strLOSCalcMethod == null || strLOSCalcMethod == "")
            {
                return;
            }

            int intLOSDays = 0;
            int intTotalLOS = 0;
            int intVacationLOS = 0;

            // A non-numeric FK302713 leaves the total at 0.
            if (cCommonMethods.IsNumber(Module.Fields["FK302713"].FieldElements[1][eFieldValueKey.System]))
            {
                intTotalLOS = cCommonMethods.ParseInteger(Module.Fields["FK302713"].FieldElements[1][eFieldValueKey.System]);
            }

            string strMedRecVacationDays = Module.Fields["FK302407"].FieldElements[1][eFieldValueKey.System];
            // Vacation days are subtracted only for methods Q, C and D, and only when positive.
            // For example, total 10 and vacation 3 gives 7 under C and 10 under S.
            if (strLOSCalcMethod == "Q" || strLOSCalcMethod == "C" || strLOSCalcMethod == "D")
            {
                if (cCommonMethods.ParseInteger(strMedRecVacationDays) > 0)
                {
                    intVacationLOS = cCommonMethods.ParseInteger(strMedRecVacationDays);
                }
            }

            // The result can go negative when vacation days exceed the total.
            intLOSDays = intTotalLOS - intVacationLOS;

            Module.Fields["FK302714"].FieldElements[1][eFieldValueKey.System] = intLOSDays.ToString();

        }

    }

}
