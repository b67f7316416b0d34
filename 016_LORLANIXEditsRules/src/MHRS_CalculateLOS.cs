/*
 * Works out the length of stay in days from FK300401 to FK300601. For methods "S" and "D" the end
 * date comes from FK302405 instead. The result goes to the losDays record setting and to FK302713.
 * Nothing is written when no calculation method is set. Order is set to 95.
 */
using System;
using LORLANIX.ClassInterfaces;

using LORLANIX.Common;

namespace LORLANIX.EditsRules
{

    public class MHRS_CalculateLOS : cFunction
    {

        public MHRS_CalculateLOS(IModule module)
            : base(module, "MHRS_Disch_Admit_CalcLOS")
        {
            Order = 95;
        }

        public override void Execute(int occurrenceNumber)
        {
            string strLOSCalcMethod = Module.ModuleElement.RecordElement[eRecordSettingKey.EREC_SETTING_LOS_EXP_Calculation_Method];
            if (strLOSCalcMethod == null || strLOSCalcMethod == "")
            {
                return;
            }

            int intLOSDays = 0;

            DateTime dtAdmitDateTime = cCommonMethods.ParseDateTime(Module.Fields["FK300401"].FieldElements[1][eFieldValueKey.System]);
            DateTime dtDischDateTime = cCommonMethods.ParseDateTime(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System]);
            // The discharge date parsed above is replaced only for these two methods. Every other
            // non-empty method keeps FK300601.
            if (strLOSCalcMethod == "S" || strLOSCalcMethod == "D")
            {
                dtDischDateTime = cCommonMethods.ParseDateTime(Module.Fields["FK302405"].FieldElements[1][eFieldValueKey.System]);
            }

            if (cCommonMethods.IsDate(dtAdmitDateTime.ToString("yyyy/MM/dd")) && cCommonMethods.IsDate(dtDischDateTime.ToString("yyyy/MM/dd")))
            {
                intLOSDays = dtDischDateTime.Subtract(dtAdmitDateTime).Days;
                // A same-day or reversed pair gives a stay of 1 day. For example, admit and
                // discharge on the same date gives 0, which becomes 1.
                if (intLOSDays <= 0)
                {
                    intLOSDays = 1;
                }
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.losDays] = intLOSDays.ToString();
            Module.Fields["FK302713"].FieldElements[1][eFieldValueKey.System] = intLOSDays.ToString();
        }

    }

}
