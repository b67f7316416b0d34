/*
 * Builds on the 2013 rules and overrides three areas: the blood fields, the autologous transfusion
 * field and the presenting complaint field. Blood fields and autologous transfusion return one
 * state for occurrence 1. They are gated by a "Y" test that ignores case, made on the first
 * occurrence of FK30902 or on the transfusion indicator. Presenting complaint follows the
 * single-or-all occurrence dispatch used in 2013. It chooses between required, optional and
 * disabled from the care group, module level, discharge diagnosis and reporting province.
 */
using LORLANIX.Utility;

using System;
using LORLANIX.DataAccess.Cache;
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_StateMethods2014 : NACRS_StateMethods2013
    {
        internal NACRS_StateMethods2014(CachedLookUps cachedLookUps ) 
            : base(cachedLookUps)
        {
        }
        
        /// <summary>
        /// The fixed key list is checked first, so these nine keys stay disabled even when FK30902
        /// is Y. Any other key is enabled only when occurrence 1 of FK30902 upper-cases to "Y", so
        /// "y" enables and "N" or empty disables.
        /// </summary>
        override protected IStateResult CheckBloodFields(
            string fieldKey,
            IModule module)
        {

            if (fieldKey == "FK30924" || fieldKey == "FK30928" || fieldKey == "FK30932"
                || fieldKey == "FK30940" || fieldKey == "FK30944" || fieldKey == "FK30948"
               || fieldKey == "FK30936" || fieldKey == "FK30952" || fieldKey == "FK30956")
            {
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable,
                 eFieldStatus.None, true);
            }
            else if (module.Fields["FK30902"].FieldEdit(1).ValidateValue.ToUpper() != "Y")
            {
                return new cStateResult(fieldKey, 1, eFieldEnabled.Disable,
                  eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable,
                 eFieldStatus.None, false);
            }
        }

        /// <summary>
        /// Only the transfusion indicator decides the result: "Y" or "y" enables the field with no
        /// status, and anything else disables it.
        /// </summary>
        override public IStateResult NACRS_AutologousTransfusion(eModuleID moduleID,
              string provinceCode, IFieldEdit transfusionIndicator)
        {
            if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
            {
                return new cStateResult("FK30923", 1,
                eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK30923", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        //[Import Required For Presenting Complaint Fields]
         override public void NACRS_PresentingComplaint(
            IStateResults stateResults,
            int occurrenceNumber,
            string ambulatoryCareGroup,
            string ambulatoryModuleLevel,
            IFieldEdit edDischargeDiagnosis,
            IFieldEdit reportingProvince,
            List<IFieldEdit> presentingComplaints)
        {
            // Occurrences are 1-based: a positive number reads
            // presentingComplaints[occurrenceNumber - 1], and zero evaluates every entry at its
            // own OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_PresentingComplaint(occurrenceNumber, ambulatoryCareGroup, ambulatoryModuleLevel,
                    edDischargeDiagnosis, reportingProvince, presentingComplaints[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in presentingComplaints)
                {
                    stateResults.Include(CheckNACRS_PresentingComplaint(f.OccurrenceNumber, ambulatoryCareGroup, ambulatoryModuleLevel,
                        edDischargeDiagnosis, reportingProvince, f));
                }
            }
        }
        //Check NACRS_PresentingComplaint fields
        private IStateResult CheckNACRS_PresentingComplaint(
            int occurrenceNumber,
            string ambulatoryCareGroup,
            string ambulatoryModuleLevel,
            IFieldEdit edDischargeDiagnosis,
            IFieldEdit reportingProvince,
            IFieldEdit presentingComplaint)
        {
            // The branches are tested in order and the first match wins. Occurrence 1 in care
            // group ED at level ED2 with an empty discharge diagnosis is required. Any occurrence
            // at ED3 with province exactly "ON" is required. DS, CL and CLT are disabled.
            // Everything else is enabled and optional, so occurrence 2 at ED2 lands in the last
            // branch.
            if (occurrenceNumber == 1 && ambulatoryCareGroup == "ED" &&
                ambulatoryModuleLevel == "ED2" && edDischargeDiagnosis.ValidateValue.Length == 0)
            {
                return new cStateResult("FK31603",
                    occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryModuleLevel == "ED3" &&
               reportingProvince.ValidateValue == "ON")
            {
                return new cStateResult("FK31603", occurrenceNumber,
                 eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (ambulatoryModuleLevel == "DS" || ambulatoryModuleLevel == "CL"
                || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK31603", occurrenceNumber,
                 eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK31603", occurrenceNumber,
                 eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }
    }
}
