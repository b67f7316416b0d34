/*
 * Computes the next assessment date FK300130 as the assessment date FK300601 plus a day count from
 * the profile element NextAssessDateDays. It runs for any positive occurrence. For occurrence 0 it
 * runs only while FK300130 does not yet hold a date, so that pass never replaces an existing
 * value. Only acute, rehabilitation and mental health modules are handled. Other modules, a
 * missing assessment date or a non-positive interval end the rule without writing.
 */
using LORLANIX.ClassInterfaces;
using System;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class MHRS_Default_NextAssessmentDate : cFunction
    {
        public MHRS_Default_NextAssessmentDate(IModule module)
            : base(module, "MHRS_Default_NextAssessmentDate ")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0 || (occurrenceNumber == 0 && !cCommonMethods.IsDate(Module.Fields["FK300130"].FieldElements[1][eFieldValueKey.System])))
            {
                #region validate args
                int AssessmentInterval = cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.NextAssessDateDays));
                if (AssessmentInterval <= 0) return; // user should setup a positive interval number

                // This start value is always replaced before use, since the switch either parses
                // FK300601 or returns.
                DateTime BaseAssessmentDate = System.DateTime.Now;
                #endregion

                #region get Base Assessment Date
                switch (Module.ModuleElement.ModuleID)
                {
                    // Acute
                    case eModuleID.icAcute:
                    // Rehabilitation
                    case eModuleID.icRehabilitation:
                    // Mental Health
                    case eModuleID.icMentalHealth:
                        if (!cCommonMethods.IsDate(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System]))
                            return;
                        else
                            BaseAssessmentDate = cCommonMethods.ParseDateTime(Module.Fields["FK300601"].FieldElements[1][eFieldValueKey.System]);
                        break;

                    default:
                        return;
                }
                #endregion

                #region add the interval to the Base Assessment Date
                // Example: an assessment date of 1 March with an interval of 30 gives 31 March.
                BaseAssessmentDate = BaseAssessmentDate.AddDays(AssessmentInterval);
                #endregion

                #region set next assessment date
                string strNextAssessmentDateStr = cCommonMethods.FormatDateDataType(BaseAssessmentDate);
                if (cCommonMethods.IsDate(strNextAssessmentDateStr))
                {
                    // Writing only on a change avoids setting the field to the value it already
                    // holds.
                    if (strNextAssessmentDateStr != Module.Fields["FK300130"].FieldElements[1][eFieldValueKey.System])
                    {
                        Module.Fields["FK300130"].FieldElements[1][eFieldValueKey.System] = strNextAssessmentDateStr;
                    }
                }
                #endregion
            }
        }
    }
}
