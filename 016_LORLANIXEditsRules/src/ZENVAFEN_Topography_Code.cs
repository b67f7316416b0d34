/*
 * Rebuilds staging fields when topography FK400219 is set on a record that is neither amended nor
 * deleted and falls before the cutoff. Execute copies the FK400219 input into FK400223 and returns
 * for deletes and amends. Otherwise it calls ZENVAFEN_SetUpStageFields with FK400219 as the
 * trigger. When FK400219 is blank, it clears chapter, stages and TNM instead.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_Topography_Code : cFunction
    {
        ZENVAFEN_SetUpStageFields setupStageFields;

        public ZENVAFEN_Topography_Code(IModule module) : base(module, "ZENVAFEN_Topography_Code")
        {
            setupStageFields = new ZENVAFEN_SetUpStageFields(Module);
        }

        public override void Execute(int occurrenceNumber)
        {
            // Records at or past the cutoff return here and skip even the FK400223 copy below.
            if (cCommonMethods.DateDiffCompare(cCommonMethods.GetDateFormatWithBackSlash(Module.ModuleElement.RecordElement.SearchDate), "2008/04/01") >= 0)
            {
                return;
            }

            //HACK: Site is from Diagnosis but 'hidden from sync' loses value so set on the fly
            Module.Fields["FK400223"].FieldElements[1][eFieldValueKey.Input] = Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input] ?? "";

            // The copy above runs first, so deletes and amends still get FK400223 refreshed, with
            // a null FK400219 stored as "".
            if (Module.ModuleAction == eModuleAction.Delete || Module.ModuleAction == eModuleAction.Amend)
                return;

            // The value is trimmed, so a topography holding only spaces counts as blank and clears
            // the staging fields.
            if (Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input].Trim().Length > 0)
            {
                setupStageFields.Execute(Module.Fields["FK400219"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400222"].FieldElements[1][eFieldValueKey.Input], Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.Input], "FK400219");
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
