/*
 * Works out the enabled/required state of the 2013 NACRS fields for the Zenvafen cancer-care
 * screens, the identity fields and the ED value-set fields. Most Zenvafen overrides only pick a
 * field key and pass it to a shared helper: NACRS_ZENVAFEN_VisitFields,
 * NACRS_ZENVAFEN_RadiationFields, NACRS_ZENVAFEN_DrugDeliveryFields or NACRS_ZENVAFEN_Title. The
 * helper is chosen by which controlling field drives the group. A few fields work out their state
 * inline and are enabled only when their controlling field holds a value. Repeating ED fields use
 * an occurrence number, where a positive number means one occurrence and zero means all of them.
 * Their results are added to the caller's IStateResults instead of being returned.
 */
using LORLANIX.Utility;

using LORLANIX.DataAccess.Cache;
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
    {
        /// <summary>
        /// Each visit-level override passes its own field key and the cancer-care visit field to
        /// NACRS_ZENVAFEN_VisitFields, so the rule sits in that helper and only the key changes per
        /// field.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_ZENVAFENVisitType(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32604", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_InpatientFlag(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32605", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_RadiationReviewFlag(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32606", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_ChemoFlag(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32607", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_ClinicalTrialFlag(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32608", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_HealthCareProviderNumber(IModule module, IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32609", cancerCareVisit);
        }

        override public IStateResult NACRS_ZENVAFEN_Weight(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32610", cancerCareVisit);
        }

        /// <summary>
        /// State comes from NACRS_ZENVAFEN_Title under key FK32621, which gets the core controller
        /// rather than a field value.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_SystemicDrugDelivery(ICoreController coreController, IFieldEdit chemoFlag)
        {
            return NACRS_ZENVAFEN_Title(coreController, "FK32621");
        }

        /// <summary>
        /// The counts field gets a fixed state: occurrence 1, disabled, no status, no matter what
        /// the chemo flag holds.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_SystemicDrugDeliveryCounts(ICoreController coreController, IFieldEdit chemoFlag)
        {
            return new cStateResult("FK32622", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Drug-delivery overrides return nothing themselves. Each passes its key, the occurrence
        /// number, the chemo flag and the occurrence list to NACRS_ZENVAFEN_DrugDeliveryFields,
        /// which is given stateResults to add to.
        /// </summary>
        override public void NACRS_ZENVAFEN_CCORegimen(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32624", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_CCODrugCode(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32625", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_CCMDIN(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32626", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_DrugOriginFlag(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32627", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_BodySurfaceArea(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32628", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_DoseAdministered(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32629", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_MeasurementUnit(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32630", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_Route(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32631", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_IntentOfSystemicTreatment(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32632", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_LineOfTherapy(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32633", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        override public void NACRS_ZENVAFEN_CMIR_Severity(IStateResults stateResults, int occurrenceNumber, IFieldEdit chemoFlag, IFieldEdits drugDeliverOcc)
        {
            NACRS_ZENVAFEN_DrugDeliveryFields("FK32635", stateResults, occurrenceNumber, chemoFlag, drugDeliverOcc);
        }

        /// <summary>
        /// Enabled only once the Zenvafen chemo field holds something: an empty ValidateValue keeps
        /// it disabled, any non-empty value enables it, and the status is never raised to required.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_ArrivedByNotTreatedFlag(IFieldEdit zenvafenChemo)
        {
            var enabled = eFieldEnabled.Disable;
            if (zenvafenChemo.ValidateValue.Length > 0) { enabled = eFieldEnabled.Enable; }
            return new cStateResult("FK32634", 1, enabled, eFieldStatus.None, false);
        }

        /// <summary>
        /// Radiation overrides share NACRS_ZENVAFEN_RadiationFields, keyed per field, with the
        /// radiation review flag as the controlling field for the whole group.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_CourseOfRadiationTreatment(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32642", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_CourseCompleteFlag(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32643", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_NHPIPCode(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32644", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_BodyRegionCode(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32645", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_DosePerFraction(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32646", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_IntentOfRadiationTreatment(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32647", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_DecisionToTreatDate(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32648", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_ReadyToTreatDate(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32649", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_UrgencyCategory(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32650", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_TreatmentUnitName(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32651", RadiationReviewFlag);
        }

        override public IStateResult NACRS_ZENVAFEN_RTProtocol(IFieldEdit RadiationReviewFlag)
        {
            return NACRS_ZENVAFEN_RadiationFields("FK32652", RadiationReviewFlag);
        }

        /// <summary>
        /// Goes through the visit-field helper like the other visit-level fields; the advised,
        /// referral and ask-date fields below take their enabled state from this field's value.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_SomkeIndicator(IFieldEdit cancerCareVisit)
        {
            return NACRS_ZENVAFEN_VisitFields("FK32662", cancerCareVisit);
        }

        /// <summary>
        /// Uses the same empty or non-empty test as ArrivedByNotTreatedFlag but passes true as the
        /// last constructor argument where that method passes false; the referral and ask-date
        /// fields repeat this exactly with their own keys.
        /// </summary>
        override public IStateResult NACRS_ZENVAFEN_SomkeAdvised(IFieldEdit somkeIndicator)
        {
            var enabled = eFieldEnabled.Disable;
            if (somkeIndicator.ValidateValue.Length > 0) { enabled = eFieldEnabled.Enable; }
            return new cStateResult("FK32663", 1, enabled, eFieldStatus.None, true);
        }

        override public IStateResult NACRS_ZENVAFEN_SomkeReferral(IFieldEdit somkeIndicator)
        {
            var enabled = eFieldEnabled.Disable;
            if (somkeIndicator.ValidateValue.Length > 0) { enabled = eFieldEnabled.Enable; }
            return new cStateResult("FK32664", 1, enabled, eFieldStatus.None, true);
        }

        override public IStateResult NACRS_ZENVAFEN_SomkeAskDate(IFieldEdit somkeIndicator)
        {
            var enabled = eFieldEnabled.Disable;
            if (somkeIndicator.ValidateValue.Length > 0) { enabled = eFieldEnabled.Enable; }
            return new cStateResult("FK32665", 1, enabled, eFieldStatus.None, true);
        }

        //Indigenous Identity
        public override IStateResult NACRS_IndigenousIdentity()
        {
            // A fixed disabled state for occurrence 1, built without reading any field.
            return new cStateResult("FK30124", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        //Racialized Groups
        public override IStateResult NACRS_RacializedGroups()
        {
            return new cStateResult("FK30125", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        //EDVS Header
        public override void NACRS_EDVS_Header(
            IStateResults stateResults,
            int occurrenceNumber,
            string ambulatoryModuleLevel)
        {
            // Adds the header at the requested occurrence, always disabled; ambulatoryModuleLevel
            // does not change the result.
            stateResults.Include(new cStateResult("FK32561", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true));
        }

        //[Import Required For Init Add EDVS_InterventionType]
        public override void NACRS_EDVS_InterventionType(
            IStateResults stateResults,
            int occurrenceNumber,
            List<IFieldEdit> eDVS_InterventionType)
        {
            // A positive occurrence number refreshes only that occurrence. Zero refreshes every
            // entry in the list, each at its own OccurrenceNumber. A negative number adds nothing
            // to stateResults.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_EDVS_InterventionType(occurrenceNumber));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in eDVS_InterventionType)
                {
                    stateResults.Include(CheckNACRS_EDVS_InterventionType(f.OccurrenceNumber));
                }
            }
        }
        //Check NACRS_EDVS_InterventionType fields
        private IStateResult CheckNACRS_EDVS_InterventionType(
            int occurrenceNumber)
        {
            // Every occurrence gets the same disabled state; only the occurrence number differs.
            return new cStateResult("FK32564", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        //[Import Required For Init Add EDVS_NumberEDInterventionTechnologiesPerformed EDVS_InterventionType]
        public override void NACRS_EDVS_NumberEDInterventionTechnologiesPerformed(
            IStateResults stateResults,
            int occurrenceNumber,
            string ambulatoryCareGroup,
            List<IFieldEdit> eDInterventionValues,
            List<IFieldEdit> eDVS_NumberEDInterventionTechnologiesPerformed)
        {
            // For a single occurrence both lists are read at occurrenceNumber - 1, so occurrences
            // are 1-based. For example, occurrence 3 reads index 2 of each list, so each list
            // needs at least three entries.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckEDVS_NumberEDInterventionTechnologiesPerformed(
                          stateResults, occurrenceNumber, ambulatoryCareGroup,
                         eDInterventionValues[occurrenceNumber - 1],
                          eDVS_NumberEDInterventionTechnologiesPerformed[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                // In the all-occurrences pass the loop walks the count list and uses each item's
                // OccurrenceNumber to find its partner in eDInterventionValues, so that list must
                // cover every occurrence the count list holds.
                foreach (IFieldEdit f in eDVS_NumberEDInterventionTechnologiesPerformed)
                {
                    stateResults.Include(CheckEDVS_NumberEDInterventionTechnologiesPerformed(
                           stateResults, f.OccurrenceNumber, ambulatoryCareGroup,
                         eDInterventionValues[f.OccurrenceNumber - 1], f));
                }
            }
        }
        //Check NACRS_EDVS_NumberEDInterventionTechnologiesPerformed fields
        private IStateResult CheckEDVS_NumberEDInterventionTechnologiesPerformed(
            IStateResults stateResults,
            int occurrenceNumber, string ambulatoryCareGroup,
            IFieldEdit eDInterventionValues,
            IFieldEdit eDVS_NumberEDInterventionTechnologiesPerformed)
        {
            // Returns a fixed disabled state for the occurrence; the passed fields and care group
            // do not alter it.
            return new cStateResult("FK32566", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        //[Import Required For Init Add EDInterventionValues]
        public override void NACRS_EDInterventionValueSet(
          IStateResults stateResults,
          int occurrenceNumber,
          string ambulatoryModuleLevel,
          List<IFieldEdit> eDInterventionValues)
        {
            // Same single-or-all dispatch as the intervention type: occurrence 2 picks
            // eDInterventionValues[1], and zero walks the whole list using each field's own
            // OccurrenceNumber.
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_EDInterventionValueSet(
                occurrenceNumber, ambulatoryModuleLevel,
                eDInterventionValues[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit f in eDInterventionValues)
                {
                    stateResults.Include(CheckNACRS_EDInterventionValueSet(
                    f.OccurrenceNumber, ambulatoryModuleLevel, f));
                }
            }
        }
        //Check NACRS_EDInterventionValueSet field
        private IStateResult CheckNACRS_EDInterventionValueSet(
          int occurrenceNumber,
          string ambulatoryModuleLevel,
          IFieldEdit eDInterventionValue)
        {
            // Every value-set occurrence comes back disabled, whatever the module level or field
            // value.
            return new cStateResult("FK32565", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
    }
}
