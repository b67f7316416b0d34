/*
 * Function that, for chart management only, looks up two chart values from FK2040104's numeric
 * value and stores them in FK2040113 and FK2040115.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_SetFixLengthChartNumber : cFunction
    {
        public VOL_SetFixLengthChartNumber(IModule module)
            : base(module, "VOL_FixChart_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // For any other module owner both target fields are left untouched.
            if (Module.ModuleOwner != eModuleOwner.ChartManagement)
                return;

            string absoluteChart = "";
            string alternateChart = "";

            using (var outLengths = cFetchFixLength_RegionalPatientID.Execute(cCommonMethods.ParseLong(Module.Fields["FK2040104"].FieldElements[1][eFieldValueKey.System])))
            {
                // When the lookup returns null or no rows, both fields are overwritten with empty
                // strings; otherwise columns 0 and 1 of the first row are stored in FK2040113 and
                // FK2040115.
                if (outLengths != null && outLengths.Tables[0].Rows.Count > 0)
                {
                    absoluteChart = outLengths.Tables[0].Rows[0][0].ToString();
                    alternateChart = outLengths.Tables[0].Rows[0][1].ToString();
                }
            }

            Module.Fields["FK2040113"].FieldElements[1][eFieldValueKey.System] = absoluteChart;
            Module.Fields["FK2040115"].FieldElements[1][eFieldValueKey.System] = alternateChart;
        }



    }
}
