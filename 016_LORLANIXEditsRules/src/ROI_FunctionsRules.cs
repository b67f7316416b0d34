/*
 * Functions for the ROI request module that fill derived fields. ROI_SetChartPatientInformation
 * copies patient details fetched by the chart number in FK2080202 and shows a modal warning if the
 * chart is flagged high risk. ROI_DefaultDateTime stamps the record date and, for new records or
 * full-verify runs, the admit date and time. ROI_SetAgeInformation turns the age computed from the
 * request-received date and the date of birth into a type code and a value. The chart and age
 * functions do nothing for occurrence 0.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    // ROIClient_High_Risk 0
    public class ROI_SetChartPatientInformation : cFunction
    {
        public ROI_SetChartPatientInformation(IModule module) : base(module, "ROI_SetChartPatInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetDescription();
                // This high-risk check runs even when SetDescription found no row.
                CheckHighRiskChart();
            }
        }

        private void SetDescription()
        {
            DataSet ds = cFetchChartPatientInformation.Execute(cCommonMethods.ParseLong(Module.Fields["FK2080202"].FieldElements[1][eFieldValueKey.System]));
            using (ds)
            {
                // With no rows, every target field keeps its current value.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Columns are read by position: columns 0 to 2 fill FK2080203 to FK2080205,
                    // and columns 3 and 4 go to FK2080102 and FK2080103. The query's column order
                    // must therefore stay fixed.
                    Module.Fields["FK2080203"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0][0].ToString();
                    Module.Fields["FK2080204"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0][1].ToString();
                    Module.Fields["FK2080205"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0][2].ToString();
                    // FK2080102 and FK2080103 are assigned only when their text differs from the
                    // fetched value, so an equal value is never rewritten.
                    if (Module.Fields["FK2080102"].FieldElements[1][eFieldValueKey.Validate] != ds.Tables[0].Rows[0][3].ToString())
                    {
                        Module.Fields["FK2080102"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0][3].ToString();
                    }

                    if (Module.Fields["FK2080103"].FieldElements[1][eFieldValueKey.Validate] != ds.Tables[0].Rows[0][4].ToString())
                    {
                        Module.Fields["FK2080103"].FieldElements[1][eFieldValueKey.Validate] = ds.Tables[0].Rows[0][4].ToString();
                    }
                }
            }
        }

        private void CheckHighRiskChart()
        {
            bool result = cCheckHighRisk.Execute(cCommonMethods.ParseLong(Module.Fields["FK2080202"].FieldElements[1][eFieldValueKey.System]));
            if (result == true)
            {
                // MessageBox.Show blocks until the user clicks OK, so Execute does not return
                // before then.
                MessageBox.Show("HIGH RISK RECORDS- Review Records/ROI Section in chart for more Information prior to Release Records", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
        }
    }

    // ROI_FT_1
    public class ROI_DefaultDateTime : cFunction
    {
        public ROI_DefaultDateTime(IModule module) : base(module, "ROI_DefaultDateTime")
        {
        }

        /// <summary>
        /// The single-argument form runs at Load level. At that level the admit defaults below also
        /// need a positive occurrence and a record that is new or has an Unknown user-saved status.
        /// </summary>
        public override void Execute(System.Int32 occurrenceNumber)
        {
            Execute(occurrenceNumber, eVerifyLevel.Load);
        }

        public override void Execute(System.Int32 occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // RecordDate is overwritten on every call and uses slashes, unlike the dashed date
            // passed below.
            Module.ModuleElement.RecordElement.RecordDate = System.DateTime.Now.ToString("yyyy/MM/dd");

            // For example, Full level always sets the admit defaults. Load level with occurrence 0
            // sets only RecordDate. Load level with occurrence 1 sets nothing more if the record
            // is not New and GetUserSaved is not Unknown.
            if (verifyLevel == eVerifyLevel.Full
                        || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                //new record
                // set user interface date and time values
                Module.Fields.DefaultDateTimeAdmit(System.DateTime.Now.ToString("yyyy-MM-dd"), System.DateTime.Now.ToString("HH:mm"));
            }

        }
    }

    //ROI_FD_5-6-7
    public class ROI_SetAgeInformation : cFunction
    {
        public ROI_SetAgeInformation(IModule module) : base(module, "ROI_SetAgeInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                AgeInformation();
            }
        }

        private void AgeInformation()
        {


            string ageType = "";
            string ageValue = "";

            // ROI Request Received (FK2080404)
            // ROI Client DOB (FK2080205)
            cCommonMethods.CalculateAge(Module.Fields["FK2080404"].FieldEdit(1).ValidateValue,
                                        Module.Fields["FK2080205"].FieldEdit(1).ValidateValue, ref ageType, ref ageValue);

            // CalculateAge fills ageType and ageValue by reference. Only D, M and Y map to stored
            // codes. Any other type, including the initial empty string if it stays unchanged,
            // stores "0" and clears the value. For example, type "Y" with value "42" stores
            // "20008" and "42".
            switch (ageType)
            {
                case "D":
                    ageType = "20006";
                    break;
                case "M":
                    ageType = "20007";
                    break;
                case "Y":
                    ageType = "20008";
                    break;
                default:
                    ageType = "0";
                    ageValue = "";
                    break;
            }

            // ROI ClientAgeType
            Module.Fields["FK2080206"].FieldElements[1][eFieldValueKey.Validate] = ageType;
            // ROI ClientAgeValue
            Module.Fields["FK2080207"].FieldElements[1][eFieldValueKey.Validate] = ageValue;

        }
    }
}
