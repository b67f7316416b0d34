/*
 * Keeps FK400304's input in step with its two source fields and resolves it to a stored stage
 * value. Execute first rewrites FK400304's input as FK400302 and FK400303 joined by ';'. Then, for
 * a positive occurrence on a record that is neither amended nor deleted, it sets FK400304's System
 * value. That value is "0" when FK400303 is empty, otherwise the first column returned by
 * cGetZENVAFEN_StageValue, or "0" when the lookup finds nothing.
 */
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Clinic_Stage_Chapter_At_Diagnosis : cFunction
    {

        public ZENVAFEN_Clinic_Stage_Chapter_At_Diagnosis(IModule module) : base(module, "ZENVAFEN_Clinic_Stage_Chapter_At_Diagnosis")
        {

        }

        public override void Execute(int occurrenceNumber)
        {
            // This runs before the action check, so amends and deletes also get the joined key;
            // inputs "9" and "12" give "9;12".
            if (Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Input] != (Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input] + ";" + Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input]))
            {
                Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Input] = Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input] + ";" + Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input];
            }

            if (Module.ModuleAction == eModuleAction.Amend || Module.ModuleAction == eModuleAction.Delete || occurrenceNumber <= 0)
                return;

            if (Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input].Length == 0)
            {
                Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.System] = "0";
                return;
            }

            // This reads the joined key written at the top of Execute, which is then passed as the
            // third lookup argument.
            string stagegroup = Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.Input];

            if (stagegroup.Length > 0)
            {
                using (DataSet ds = cGetZENVAFEN_StageValue.Execute(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400303"].FieldElements[1][eFieldValueKey.Input], stagegroup))
                {
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0][0].ToString();
                        return;
                    }
                    else
                        Module.Fields["FK400304"].FieldElements[1][eFieldValueKey.System] = "0";
                }
            }
        }
    }
}
