/*
 * Re-runs stage setup when the stage version changes on a record that is neither amended nor
 * deleted. Execute returns for records at or past the cutoff and for deletes and amends. With
 * morphology FK400222 filled, it calls ZENVAFEN_SetUpStageFields with the FK400219, FK400222 and
 * FK400302 inputs and FK400302 as the trigger. Otherwise it may clear the staging fields.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Stage_Version : cFunction
    {
        ZENVAFEN_SetUpStageFields setupStageFields;

        public ZENVAFEN_Stage_Version(IModule module) : base(module, "ZENVAFEN_Stage_Version")
        {
            setupStageFields = new ZENVAFEN_SetUpStageFields(Module);
        }

        public override void Execute(int occurrenceNumber)
        {
            if (cCommonMethods.DateDiffCompare(cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate), "2008/04/01") >= 0)
            {
                return;
            }

            if (Module.ModuleAction == eModuleAction.Delete || Module.ModuleAction == eModuleAction.Amend)
                return;

            //NOTE: This edit checks to see if morphology has been set - ie called from Morphology3 code but you could just check against the version field



            if (Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0)
            {
                // Passing FK400302 as the last argument tells the helper which field triggered it,
                // just as the topography and morphology rules pass their own keys.
                setupStageFields.Execute(Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], "FK400302");
            }
            else
            {
                // Clearing happens only for an occurrence above 0, so occurrence 0 with no
                // morphology changes nothing.
                if (occurrenceNumber > 0)
                {
                    setupStageFields.ClearStageChapter();
                    setupStageFields.ClearStages();
                    setupStageFields.ClearStagingFields_TNM();
                }
            }
        }
    }
}
