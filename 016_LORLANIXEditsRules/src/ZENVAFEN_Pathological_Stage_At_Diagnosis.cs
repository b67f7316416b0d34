/*
 * Fills pathological T, N and M values from a stage lookup when none have been entered. Execute
 * skips deletes, and records whose FK400302 parses below 9 or whose FK400308 or FK400309 is blank.
 * Only when all five TNM input fields are blank does it query cGetZENVAFEN_TNM_ByStage with those
 * three values. It then copies the T, N and M columns of the first returned row into the System
 * values of FK400310, FK400311 and FK400312.
 */
using System;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Pathological_Stage_At_Diagnosis : cFunction
    {

        public ZENVAFEN_Pathological_Stage_At_Diagnosis(IModule module) : base(module, "ZENVAFEN_Pathological_Stage_At_Diagnosis")
        {

        }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleAction == eModuleAction.Delete)
                return;

            // All three guards use trimmed input, so a field holding only spaces counts as blank;
            // FK400302 must parse to 9 or more before any lookup happens.
            if (cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input]) < 9 || Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 || Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0)
                return;

            //Only populate if all TNM fiels are empty
            //PRIMARY
            if (Module.Fields["FK400310"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 &&
                Module.Fields["FK400326"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 &&
                Module.Fields["FK400311"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 &&
                Module.Fields["FK400327"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0 &&
                Module.Fields["FK400312"].FieldElements[1][eFieldValueKey.Input].Trim().Length == 0)
            {
                using (DataSet ds = cGetZENVAFEN_TNM_ByStage.Execute(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.Input]))
                {
                    // Only the first row of the first table is read; an empty result leaves every
                    // field unchanged.
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        //Pathological T
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["T"].ToString()))
                        {
                            // An empty column leaves its field as it was, so a partial lookup
                            // result fills only what it has; FK400326 and FK400327 are checked
                            // above but never written.
                            Module.Fields["FK400310"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["T"].ToString();
                        }

                        //Pathological N
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["N"].ToString()))
                        {
                            Module.Fields["FK400311"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["N"].ToString();
                        }

                        //Pathological M
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["M"].ToString()))
                        {
                            Module.Fields["FK400312"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["M"].ToString();
                        }
                    }
                }
            }
        }
    }
}
