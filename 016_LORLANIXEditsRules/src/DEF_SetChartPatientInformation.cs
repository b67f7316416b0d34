using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_SetChartPatientInformation : cFunction
    {
        public DEF_SetChartPatientInformation(IModule module) : base(module, "DEF_SetChartPatInfo")
        {
            Module = module;
        }
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 does nothing, so patient details are refreshed only when the chart
            // number changes.
            if (occurrenceNumber > 0) // this only executes at an occurrence level if the chart number is changed.
            {
                SetDescription();
            }
        }

        private void SetDescription()
        {
            long chartNumberID = cCommonMethods.ParseLong(Module.Fields["FK2070202"].FieldElements[1][eFieldValueKey.System]);
            using (System.Data.DataSet ds = cFetchChartPatientInformation.Execute(chartNumberID))
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The lookup's first row gives last name, first name, birth date, then the
                    // values for FK2070102 and FK2070103, in column order.
                    Module.Fields["FK2070203"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                    Module.Fields["FK2070204"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][1].ToString();
                    Module.Fields["FK2070205"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][2].ToString();

                    if (Module.Fields["FK2070102"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0][3].ToString()) // Check here if it's already there so it doesnt need to go to the server again.
                    {
                        Module.Fields["FK2070102"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][3].ToString();
                    }

                    if (Module.Fields["FK2070103"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0][4].ToString()) // Check here if it's already there so it doesnt need to go to the server again.
                    {
                        Module.Fields["FK2070103"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][4].ToString();
                    }
                }
            }

            // When the encounter already has a description, its ID is cleared so the visit can set
            // it again below.
            if (Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.Description] // Details Encounter field has a value on the Description
                                                 .Trim().Length > 0)
            {
                Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.System] = ""; // Clear Encounter field to update based on Visit field again
            }

            // Visit lookup uses the chart number and the FK2070103 and FK2070102 values written
            // just above, so that step must come first.
            using (System.Data.DataSet ds = cGetLatestVisit.Execute(cCommonMethods.ParseLong(Module.Fields["FK2070202"].FieldElements[1][eFieldValueKey.System]),
                                                                    cCommonMethods.ParseLong(Module.Fields["FK2070103"].FieldElements[1][eFieldValueKey.System]),
                                                                    cCommonMethods.ParseLong(Module.Fields["FK2070102"].FieldElements[1][eFieldValueKey.System]),
                                                                    Module.CoreController))
            {

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    bool foundVisit = false;
                    long visitValue = cCommonMethods.ParseLong(Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System].ToString()); // Get the Visit DI ID on the Details Visit field

                    // A visit already picked that still appears in the returned list is kept;
                    // otherwise the first row, taken as the latest, replaces it.
                    if (visitValue > 0)                                             // If the Visit Value is same as the Current Date Row is already there, no need to change the value based on the latest date
                    {
                        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                        {
                            if (visitValue == cCommonMethods.ParseLong(row[0].ToString()))
                            {
                                foundVisit = true;  // the given Visit Id was found from the visits list (no need to check the rest)
                                break;
                            }
                        }
                    }

                    if (foundVisit == false)          // Assign the latest Visit if one was not found from the visit list
                    {
                        Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                        if (Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.Description].ToUpper() !=
                                      ds.Tables[0].Rows[0][1].ToString().ToUpper()) // If the current value and latest value is queal, no need to refresh the value
                        {
                            Module.Fields["FK2070209"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][1].ToString();
                        }
                    }
                }
                else
                {
                    // When the patient has no visits, a stale visit ID is reset to "0".
                    if (cCommonMethods.ParseLong(Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System]) > 0)
                    {
                        Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System] = "0";
                    }
                }
            }
        }
    }
}
