/*
 * Derives the clinical stage in FK400304 from the entered T, N and M values. Execute skips
 * deletes, stage versions below 9, a blank FK400303, and occurrence 0 when a stage is already
 * entered. With FK400305, FK400306 and FK400307 all filled, it queries cGetZENVAFEN_Stage_ByTNM
 * with "C". It writes the first row's first column to FK400304 when the current stage sorts before
 * the row's second column.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Clinic_Stage_At_Diagnosis_TNM : cFunction
    {

        public ZENVAFEN_Clinic_Stage_At_Diagnosis_TNM(IModule module) : base(module, "ZENVAFEN_Clinic_Stage_At_DiagnosisTNM")
        {

        }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleAction == eModuleAction.Delete)
                return;

            // With occurrenceNumber above 0, an existing stage does not stop the lookup, so it can
            // be replaced.
            if (cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input]) < 9 || Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 || (Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0 && occurrenceNumber == 0))
                return;

            if (Module.Fields["FK400305"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0 &&
                Module.Fields["FK400306"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0 &&
                Module.Fields["FK400307"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0)
            {
                using (DataSet ds = cGetZENVAFEN_Stage_ByTNM.Execute(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.Input],
                                                                Module.Fields["FK400305"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400306"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400307"].FieldElements[1][eFieldValueKey.Input], "C"))
                {
                    // A row whose first column is empty counts as no match, and FK400304 is left
                    // alone.
                    if (ds != null && ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0][0].ToString()))
                    {
                        string currentstage = Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Input];
                        string stagevalue = ds.Tables[0].Rows[0][1].ToString();

                        // string.CompareTo is culture-aware. With a current stage of "A" and a
                        // looked-up value of "B", the result is negative and the stage is written;
                        // an equal or later current stage is kept.
                        if ((currentstage.Length == 0 && stagevalue.Length > 0) || currentstage.CompareTo(stagevalue) < 0)
                            Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
        }
    }
}
