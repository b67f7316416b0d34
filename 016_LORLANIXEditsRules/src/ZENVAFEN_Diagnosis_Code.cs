/*
 * Sets topography, morphology and stage version from a diagnosis code and refreshes the staging
 * fields that depend on them. It acts only on records whose search date compares below a fixed
 * cutoff. With FK400218 filled, Execute looks the code up by search date and copies TopographyID
 * and MorphologyID into FK400219 and FK400222. It may also raise the stage version in FK400302. On
 * any change it passes the looked-up names to the ZENVAFEN_SetUpStageFields helper. With FK400218
 * blank, it zeroes the coded fields and has the helper clear chapter, stage and TNM fields.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Diagnosis_Code : cFunction
    {
        /// <summary>
        /// Built once per rule instance over the same module, so its writes land on the fields this
        /// rule reads.
        /// </summary>
        ZENVAFEN_SetUpStageFields setupStageFields;

        public ZENVAFEN_Diagnosis_Code(IModule module) : base(module, "ZENVAFEN_Diagnosis_Code")
        {
            setupStageFields = new ZENVAFEN_SetUpStageFields(Module);
        }

        public override void Execute(int occurrenceNumber)
        {
            // A DateDiffCompare result of zero or more against the cutoff ends the rule before any
            // field is touched.
            if (cCommonMethods.DateDiffCompare(cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate), "2008/04/01") >= 0)
            {
                return;
            }

            if (Module.Fields["FK400218"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0)
            {
                if (Module.ModuleAction == eModuleAction.Delete)
                    return;

                if (Module.ModuleAction == eModuleAction.Amend)
                {
                    // On an amend, an already filled topography or morphology is kept and no
                    // lookup is made.
                    if (Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input].Length > 0 ||
                        Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input].Length > 0)
                        return;
                }

                using (DataSet ds = cGetZENVAFEN_TopographyByDiagnosisCode.Execute(Module.Fields["FK400218"].FieldElements[1][eFieldValueKey.Input], cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate)))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        bool usetopographypair = true;
                        bool usemorphologypair = true;
                        bool updatestageversion = false;
                        bool iscollectionupdated = false;
                        // Each pair flag is cleared when the System value already equals the
                        // looked-up ID, so an unchanged ID is not rewritten and does not count as
                        // a change.
                        if (Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.System] == ds.Tables[0].Rows[0]["TopographyID"].ToString())
                            usetopographypair = false;
                        if (Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.System] == ds.Tables[0].Rows[0]["MorphologyID"].ToString())
                            usemorphologypair = false;
                        if (ds.Tables[0].Rows[0]["IsValid"].ToString() == "1")
                        {
                            int higher_stageversion = cCommonMethods.ParseInteger(ds.Tables[0].Rows[0]["HighStageVersion"].ToString());
                            int active_stageversion = cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input]);

                            // The version is only raised, never lowered, and only to 9 or above:
                            // with HighStageVersion 10 and FK400302 at 9 it updates, while at 10
                            // or 11 it does not.
                            if (higher_stageversion >= 9 && active_stageversion < higher_stageversion)
                            {
                                updatestageversion = true;
                            }
                        }
                        if (usetopographypair)
                        {
                            if (Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0]["TopographyID"].ToString())
                            {
                                Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["TopographyID"].ToString();
                                iscollectionupdated = true;
                            }
                        }
                        if (usemorphologypair)
                        {
                            if (Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0]["MorphologyID"].ToString())
                            {
                                Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["MorphologyID"].ToString();
                                iscollectionupdated = true;
                            }
                        }
                        if (updatestageversion)
                        {
                            Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["HighStageVersionID"].ToString();
                            iscollectionupdated = true;
                        }
                        // The helper runs only after a real change. It receives the looked-up
                        // Topography and Morphology names, the FK400302 input, and FK400219 as the
                        // field that triggered it.
                        if (iscollectionupdated)
                        {
                            setupStageFields.Execute(ds.Tables[0].Rows[0]["Topography"].ToString(), ds.Tables[0].Rows[0]["Morphology"].ToString(), Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], "FK400219");
                        }
                    }
                }
            }
            else
            {
                // A blank diagnosis code resets the three coded System values to "0", then the
                // helper clears chapter, stages and TNM in that order.
                Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK400223"].FieldElements[1][eFieldValueKey.System] = "0";

                setupStageFields.ClearStageChapter();
                setupStageFields.ClearStages();
                setupStageFields.ClearStagingFields_TNM();
            }
        }
    }
}
