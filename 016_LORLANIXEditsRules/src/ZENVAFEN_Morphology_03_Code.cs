/*
 * Rebuilds staging fields when morphology FK400222 is set on a record that is neither amended nor
 * deleted and falls before the cutoff. Execute returns for records at or past the cutoff and for
 * all deletes and amends. Otherwise it passes the FK400219, FK400222 and FK400302 inputs to
 * ZENVAFEN_SetUpStageFields with FK400222 as the trigger. When FK400222 is blank, it clears
 * chapter, stages and TNM instead.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Morphology_03_Code : cFunction
    {
        ZENVAFEN_SetUpStageFields setupStageFields;

        public ZENVAFEN_Morphology_03_Code(IModule module) : base(module, "ZENVAFEN_Morphology_03_Code")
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

            // The value is trimmed, so a morphology holding only spaces counts as blank and clears
            // the staging fields.
            if (Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0)
            {
                setupStageFields.Execute(Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], "FK400222");
            }
            else
            {
                setupStageFields.ClearStageChapter();
                setupStageFields.ClearStages();
                setupStageFields.ClearStagingFields_TNM();
            }
        }
    }
}
