/*
 * Declares the field-state rules for a CCRS assessment form: one member per assessment item, each
 * producing the state result that the rule engine applies to that item's field. Most item methods
 * return a single IStateResult. The medication items (U1–U6) and the signature item (R2b) return
 * nothing and receive an IStateResults to fill, together with an occurrence number and lists of
 * fields. Items whose state depends on other answers receive those controlling fields as
 * IFieldEdit arguments, so a caller has to obtain the controlling fields before asking for the
 * dependent ones. Derived classes must implement every abstract item and may override the virtual
 * ones, which otherwise return default. They can build results through the FieldStateHelper passed
 * to the constructor, or through the local DisableFieldBy… helpers, which turn one controlling
 * value into an enabled flag, a status and a clear-value flag.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Abstract base for a CCRS rule set. Its only constructor is internal, so a class outside this
    /// assembly cannot derive from it unless the assembly grants it access to internals. Every
    /// abstract member below must be implemented before a concrete rule set compiles.
    /// </summary>
    public abstract class CCRS_StateMethodsBase
    {
        #region "CCRS methods - identifier"
        /// <summary>
        /// The identifier items take no arguments at all, so whatever an implementation reads to
        /// build their state must come from the instance itself rather than from the caller.
        /// </summary>
        public abstract IStateResult CCRS_RegionID();
        public abstract IStateResult CCRS_HospitalID();

        #endregion "CCRS methods - identifier"

        /// <summary>
        /// Assigned only in the constructor, which throws on null, so it is non-null for the
        /// lifetime of the object. The DisableFieldByValue overloads forward to it, and derived
        /// classes can also call it directly.
        /// </summary>
        protected readonly IFieldStateHelper FieldStateHelper;

        #region "CCRS methods - date and profile"
        /// <summary>
        /// The chart number rule takes no module identifier, unlike most items in this region, so
        /// it cannot vary its result by module kind through a parameter.
        /// </summary>
        public abstract IStateResult CCRS_ChartNumber_A6a();
        /// <summary>
        /// This rule and CCRS_AdmissionDate_AB1 receive the IModule object itself rather than an
        /// eModuleID, which gives them access to the module instance instead of only its
        /// identifier.
        /// </summary>
        public abstract IStateResult CCRS_InstitutionNumber_AA6(IModule module);
        /// <summary>
        /// From here on most items take an eModuleID named AppID, which tells the implementation
        /// which module the state is being computed for.
        /// </summary>
        public abstract IStateResult CCRS_AssessmentReferenceDate_A3(eModuleID AppID);
        public abstract IStateResult CCRS_ElementEffectiveDate_Z12(eModuleID AppID);
        public abstract IStateResult CCRS_AdmissionDate_AB1(IModule module);
        /// <summary>
        /// The second argument, named IsFileCreate, arrives as an IFieldEdit rather than a bool, so
        /// the implementation has to read its value from the field itself.
        /// </summary>
        public abstract IStateResult CCRS_URI_AA1(eModuleID AppID, IFieldEdit IsFileCreate);
        /// <summary>
        /// AA7 arrives as a plain string value rather than an IFieldEdit, so these rules see only
        /// that value and none of the field's other properties. The same string parameter recurs in
        /// many items further down.
        /// </summary>
        public abstract IStateResult CCRS_BirthDate_AA3a(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_BirthDateEstimated_AA3b(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_AboriginalIdentity_AA4a(eModuleID AppID);
        /// <summary>
        /// The three aboriginal identity items take only AppID and no controlling field, so each
        /// one is decided on its own.
        /// </summary>
        public abstract IStateResult CCRS_AboriginalIdentity_AA4b(eModuleID AppID);
        public abstract IStateResult CCRS_AboriginalIdentity_AA4c(eModuleID AppID);
        public abstract IStateResult CCRS_Gender_AA2(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_HealthCareNumber_AA5a(eModuleID AppID, string AA7);
        /// <summary>
        /// This item has no item-code suffix, unlike its neighbours. It receives the field named
        /// hcnProvince as an IFieldEdit rather than a string.
        /// </summary>
        public abstract IStateResult CCRS_HCNVersion(eModuleID AppID, IFieldEdit hcnProvince);
        public abstract IStateResult CCRS_HCNProvince_AA5b(eModuleID AppID, string AA7);
        /// <summary>
        /// AA7 and AA8 take AppID, while AA9 below takes no arguments at all.
        /// </summary>
        public abstract IStateResult CCRS_AssessmentType_AA7(eModuleID AppID);
        public abstract IStateResult CCRS_AssessmentType_AA8(eModuleID AppID);
        public abstract IStateResult CCRS_AssessmentType_AA9();
        /// <summary>
        /// CCRS_SubmissionType_Y3 and the parameterless CCRS_Y3 near the end of the class are
        /// separate abstract members, so a derived class must implement both.
        /// </summary>
        public abstract IStateResult CCRS_SubmissionType_Y3();

        #endregion "CCRS methods - date and profile"


        #region "CCRS methods - personal and administrative"
        /// <summary>
        /// Marital status and register number depend only on the module identifier. No controlling
        /// field is passed to them.
        /// </summary>
        public abstract IStateResult CCRS_MaritalStatus_A5(eModuleID AppID);
        public abstract IStateResult CCRS_RegisterNumber_A6b(eModuleID AppID);
        /// <summary>
        /// Each payment-responsibility item from A7a through A7j receives the A7k field.
        /// CCRS_ResponsiblePayment_A7k itself takes only AppID, so A7k's state can be computed
        /// first and its field then handed to the others.
        /// </summary>
        public abstract IStateResult CCRS_ResponsiblePayment_A7a(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7b(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7c(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7d(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7e(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7f(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7g(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7h(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7i(eModuleID AppID, IFieldEdit A7k);
        public abstract IStateResult CCRS_ResponsiblePayment_A7j(eModuleID AppID, IFieldEdit A7k);
        /// <summary>
        /// A7k is the only item of the A7 group without a controlling field argument.
        /// </summary>
        public abstract IStateResult CCRS_ResponsiblePayment_A7k(eModuleID AppID);
        /// <summary>
        /// The A10 group has an "All" item, but the sub-items A10a–A10h do not receive it as an
        /// argument, unlike the "all" groups further down. Any link between them therefore has to
        /// be made inside the implementation.
        /// </summary>
        public abstract IStateResult CCRS_AdvancedDirectives_A10All(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10a(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10b(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10c(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10d(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10e(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10f(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10g(eModuleID AppID);
        public abstract IStateResult CCRS_AdvancedDirectives_A10h(eModuleID AppID);
        /// <summary>
        /// The two decision-maker items take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_DecisionMakerForPersonalCare_A11a(eModuleID AppID);
        public abstract IStateResult CCRS_DecisionMakerForProperty_A11b(eModuleID AppID);
        /// <summary>
        /// The resuscitation and hospitalization directive items take only AppID. Neither receives
        /// the A10 fields.
        /// </summary>
        public abstract IStateResult CCRS_AdvanceDirectivesResuscitating_A12a(eModuleID AppID);
        public abstract IStateResult CCRS_AdvanceDirectivesHospitalizing_A12b(eModuleID AppID);

        #endregion "CCRS methods - personal and administrative"


        #region "CCRS methods - living arrangement"

        /// <summary>
        /// Rejects a null helper with ArgumentNullException, so every later use of FieldStateHelper
        /// can skip a null check. Being internal, this constructor is reachable only from derived
        /// classes in the same assembly, or in an assembly granted access to internals.
        /// </summary>
        internal CCRS_StateMethodsBase(IFieldStateHelper fieldStateHelper)
        {
            // The parameter name is passed as a literal string, so renaming the parameter leaves
            // the exception's reported name unchanged.
            FieldStateHelper = fieldStateHelper ?? throw new ArgumentNullException("fieldStateHelper");
        }

        protected CachedLookUps CachedLookUps { get; }

        /// <summary>
        /// Forwards all four arguments unchanged to FieldStateHelper with a single status value.
        /// How that one status applies to the enabled and disabled cases is decided by the helper,
        /// not here. It is virtual, so a derived class can replace it for every caller at once.
        /// </summary>
        protected virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus status)
        {
            return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, status);
        }

        /// <summary>
        /// Two-status overload: passes enableStatus and disableStatus through unchanged, leaving
        /// the comparison of refField against value to FieldStateHelper.
        /// </summary>
        protected virtual IStateResult DisableFieldByValue(string fieldKey, IFieldEdit refField, string value, eFieldStatus enableStatus, eFieldStatus disableStatus)
        {
            return FieldStateHelper.DisableFieldByValue(fieldKey, refField, value, enableStatus, disableStatus);
        }

        /// <summary>
        /// Disables the field when AB10a's ValidateValue is exactly "Y" and enables it otherwise.
        /// Example: with AB10a = "Y" and the default clearValue, the result is Disable,
        /// disableStatus and clear true. With AB10a = "N" it is Enable, enableStatus and clear
        /// false, whatever the caller passed. AB10a itself must not be null, because its property
        /// is read without a check.
        /// </summary>
        protected virtual IStateResult DisableFieldByAB10a(string fieldKey, IFieldEdit AB10a, eFieldStatus enableStatus, eFieldStatus disableStatus, bool clearValue = true)
        {
            // Starts from the enabled state with enableStatus, so any value other than "Y" keeps
            // these defaults.
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = enableStatus;
            // An ordinal, case-sensitive comparison: "y", " Y" or "Yes" do not match and leave the
            // field enabled. A null ValidateValue also compares unequal, so it takes the enabled
            // branch rather than throwing.
            if (AB10a.ValidateValue == "Y")
            {
                // Only this branch honours the caller's clearValue, so a disabled field is cleared
                // exactly when the caller asked for it, and by default that is true.
                enabled = eFieldEnabled.Disable;
                status = disableStatus;
            }
            else
            {
                // Forces clearing off while the field stays enabled, so a caller passing true
                // still never wipes an answer the user is allowed to edit.
                clearValue = false;
            }
            // Every local helper in this class passes the same constant 1 as the second
            // constructor argument, together with the field key, the enabled flag, the status and
            // the clear flag chosen above.
            return new cStateResult(fieldKey, 1, enabled, status, clearValue);
        }

        /// <summary>
        /// Same shape as DisableFieldByAB10a, but the trigger is B1's ValidateValue being exactly
        /// "1". Example: B1 = "1" gives Disable, disableStatus and the caller's clearValue, true by
        /// default. B1 = "0" or "" gives Enable, enableStatus and clear false. Many item methods
        /// below receive a B1 field, and this is the local helper that turns that field into a
        /// disabled state.
        /// </summary>
        protected virtual IStateResult DisableFieldByB1(string fieldKey, IFieldEdit B1, eFieldStatus enableStatus, eFieldStatus disableStatus, bool clearValue = true)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = enableStatus;
            // Exact string comparison, so "01" or " 1" do not disable. A null ValidateValue
            // compares unequal and keeps the field enabled.
            if (B1.ValidateValue == "1")
            {
                enabled = eFieldEnabled.Disable;
                status = disableStatus;
            }
            else
            {
                // As in the AB10a helper, an enabled field is never cleared, regardless of the
                // argument.
                clearValue = false;
            }
            return new cStateResult(fieldKey, 1, enabled, status, clearValue);
        }

        /// <summary>
        /// Two-level rule: B1 is checked first and overrides everything, and refField compared with
        /// value is checked only when B1 does not match. Unlike the other helpers, clearValue has
        /// no default here and is not forced off in the enabled case, so the caller's flag passes
        /// straight through when neither condition holds.
        /// </summary>
        protected virtual IStateResult DisableFieldByB1_Other(string fieldKey, IFieldEdit B1, IFieldEdit refField, string value, eFieldStatus enableStatus, eFieldStatus disableStatus, bool clearValue)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = enableStatus;
            // B1 takes precedence: when it is exactly "1", refField is never consulted.
            if (B1.ValidateValue == "1")
            {
                enabled = eFieldEnabled.Disable;
                // The B1 branch ignores both status arguments and uses eFieldStatus.None, and it
                // always clears, overriding the clearValue argument.
                status = eFieldStatus.None;
                clearValue = true;
            }
            else if (refField.ValidateValue == value)
            {
                // Reached only when B1 is not "1" and refField's ValidateValue equals value
                // exactly. This branch uses disableStatus and keeps the caller's clearValue.
                enabled = eFieldEnabled.Disable;
                status = disableStatus;
            }
            // Worked cases: B1 "1" gives Disable, None and clear true. B1 "0" with refField "2"
            // and value "2" gives Disable, disableStatus and the caller's clear. B1 "0" with
            // refField "3" and value "2" gives Enable, enableStatus and the caller's clear, which
            // may be true.
            return new cStateResult(fieldKey, 1, enabled, status, clearValue);
        }

        /// <summary>
        /// Disables the field when O1 is "0" or empty, with the intended use being a count or
        /// number field that gates follow-up questions. Unlike the B1 and AB10a helpers it has no
        /// clearValue parameter, and it never asks for a clear.
        /// </summary>
        protected virtual IStateResult DisableFieldByO1(string fieldKey, IFieldEdit O1, eFieldStatus enableStatus, eFieldStatus disableStatus)
        {
            eFieldEnabled enabled = eFieldEnabled.Enable;
            eFieldStatus status = enableStatus;
            // Only the exact strings "0" and "" disable. "00", " " or "0.0" all leave the field
            // enabled. The "0" test runs first, so a "0" value never reaches the Length check.
            if (O1.ValidateValue == "0" || O1.ValidateValue.Length == 0)
            {
                enabled = eFieldEnabled.Disable;
                status = disableStatus;
            }
            // The clear flag is fixed at false, so fields disabled by O1 keep whatever value they
            // already hold.
            return new cStateResult(fieldKey, 1, enabled, status, false);
        }
        
        #endregion "CCRS methods - living arrangement"

        #region "CCRS methods - demographic"

        /// <summary>
        /// The demographic items start here. Most take AppID, and many take the AA7 string as a
        /// second argument.
        /// </summary>
        public abstract IStateResult CCRS_AdmissionFacilityLevelCare_AB2a(eModuleID AppID);
        /// <summary>
        /// This item receives its own field AB2b together with AB2a, so it can read its current
        /// value and the admission-level answer in one call.
        /// </summary>
        public abstract IStateResult CCRS_InstitutionFrom_AB2b(eModuleID AppID, IFieldEdit AB2b, IFieldEdit AB2a);
        public abstract IStateResult CCRS_LiveAlone_AB3(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_PostalCode_AB4(eModuleID AppID, string AA7);
        /// <summary>
        /// The prior-residence group's "all" item takes only AppID. Its field is then passed as
        /// none_AB5All to each of AB5a–AB5e.
        /// </summary>
        public abstract IStateResult CCRS_ResidentiaPrior_AB5all(eModuleID AppID);
        /// <summary>
        /// Each AB5 sub-item receives the AA7 string and the none_AB5All field, so the caller must
        /// have that field available before computing the sub-items.
        /// </summary>
        public abstract IStateResult CCRS_ResidentiaPrior_AB5a(eModuleID AppID, string AA7, IFieldEdit none_AB5All);
        public abstract IStateResult CCRS_ResidentiaPrior_AB5b(eModuleID AppID, string AA7, IFieldEdit none_AB5All);
        public abstract IStateResult CCRS_ResidentiaPrior_AB5c(eModuleID AppID, string AA7, IFieldEdit none_AB5All);
        public abstract IStateResult CCRS_ResidentiaPrior_AB5d(eModuleID AppID, string AA7, IFieldEdit none_AB5All);
        public abstract IStateResult CCRS_ResidentiaPrior_AB5e(eModuleID AppID, string AA7, IFieldEdit none_AB5All);
        /// <summary>
        /// Education, language and mental health items take the AA7 string but no controlling
        /// field.
        /// </summary>
        public abstract IStateResult CCRS_Education_AB7(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_Language_AB8(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_MentalHealth_AB9(eModuleID AppID, string AA7);
        /// <summary>
        /// AB10a takes only AppID and AA7. The sub-items that follow receive its field.
        /// </summary>
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10a(eModuleID AppID, string AA7);
        /// <summary>
        /// AB10b–AB10f each receive the AB10a field, and the local DisableFieldByAB10a helper
        /// disables a field when that field's value is exactly "Y".
        /// </summary>
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10b(eModuleID AppID, string AA7, IFieldEdit AB10a);
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10c(eModuleID AppID, string AA7, IFieldEdit AB10a);
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10d(eModuleID AppID, string AA7, IFieldEdit AB10a);
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10e(eModuleID AppID, string AA7, IFieldEdit AB10a);
        public abstract IStateResult CCRS_DevelopmentalDisabilityStatus_AB10f(eModuleID AppID, string AA7, IFieldEdit AB10a);
        /// <summary>
        /// The AD items take only AppID, except bed type, which also receives a province string.
        /// </summary>
        public abstract IStateResult CCRS_PrivatePayResidentFlag_AD1(eModuleID AppID);
        /// <summary>
        /// The province arrives as a plain string, not an IFieldEdit, so this rule sees only the
        /// value passed in.
        /// </summary>
        public abstract IStateResult CCRS_BedType_AD2(eModuleID AppID, string province);
        public abstract IStateResult CCRS_MISFunctionalCentreCode_AD3(eModuleID AppID);
        public abstract IStateResult CCRS_ProgramType_AD4(eModuleID AppID);
        /// <summary>
        /// Every cycle-of-daily-events item takes AppID and the AA7 string and no controlling
        /// field, so each one is decided independently of the others.
        /// </summary>
        public abstract IStateResult CCRS_CycleDailyEvents_AC1a(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1b(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1c(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1d(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1e(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1f(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1g(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1i(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1j(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1k(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1m(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1n(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1o(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1p(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1q(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1s(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1t(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1u(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1v(eModuleID AppID, string AA7);
        public abstract IStateResult CCRS_CycleDailyEvents_AC1w(eModuleID AppID, string AA7);

        #endregion "CCRS methods - demographic"


        #region "CCRS methods - Cognition"

        /// <summary>
        /// Comatose (B1) takes only AppID. Its field is the controlling argument that most
        /// cognition, communication, vision, mood, social and several activity items receive, and
        /// DisableFieldByB1 disables on the value "1".
        /// </summary>
        public abstract IStateResult CCRS_Comatose_B1(eModuleID AppID);
        /// <summary>
        /// The memory items receive only the B1 field beyond AppID.
        /// </summary>
        public abstract IStateResult CCRS_ShortTermMemory_B2a(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_LongTermMemory_B2b(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// The B3 "all" item receives B1, and its own field is then passed with B1 to each of
        /// B3a–B3d.
        /// </summary>
        public abstract IStateResult CCRS_MemoryAbility_B3all(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// B3 sub-items need two controlling fields, B1 and B3all, so both must be resolved before
        /// these are called.
        /// </summary>
        public abstract IStateResult CCRS_MemoryAbility_B3a(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all);
        public abstract IStateResult CCRS_MemoryAbility_B3b(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all);
        public abstract IStateResult CCRS_MemoryAbility_B3c(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all);
        public abstract IStateResult CCRS_MemoryAbility_B3d(eModuleID AppID, IFieldEdit B1, IFieldEdit B3all);
        /// <summary>
        /// Cognitive skill and the delirium indicators B5a–B5f depend only on B1 among the fields.
        /// </summary>
        public abstract IStateResult CCRS_CognitiveSkill_B4(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5a(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5b(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5c(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5d(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5e(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_IndicatorsDelirium_B5f(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// The cognitive status item closes the section with the same B1-only signature.
        /// </summary>
        public abstract IStateResult CCRS_CognitiveStatus_B6(eModuleID AppID, IFieldEdit B1);

        #endregion "CCRS methods - Cognition"


        #region "CCRS methods - Communication"
        /// <summary>
        /// Every communication item receives B1. The C2 and C3 sub-items also receive their group's
        /// "all" field.
        /// </summary>
        public abstract IStateResult CCRS_Hearing_C1(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// C2all's field is passed together with B1 to C2a–C2c.
        /// </summary>
        public abstract IStateResult CCRS_CommunicationDevices_C2all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_CommunicationDevices_C2a(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all);
        public abstract IStateResult CCRS_CommunicationDevices_C2b(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all);
        public abstract IStateResult CCRS_CommunicationDevices_C2c(eModuleID AppID, IFieldEdit B1, IFieldEdit C2all);
        /// <summary>
        /// C3all's field is passed together with B1 to C3a–C3f.
        /// </summary>
        public abstract IStateResult CCRS_ModesExpression_C3all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ModesExpression_C3a(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        public abstract IStateResult CCRS_ModesExpression_C3b(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        public abstract IStateResult CCRS_ModesExpression_C3c(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        public abstract IStateResult CCRS_ModesExpression_C3d(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        public abstract IStateResult CCRS_ModesExpression_C3e(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        public abstract IStateResult CCRS_ModesExpression_C3f(eModuleID AppID, IFieldEdit B1, IFieldEdit C3all);
        /// <summary>
        /// Items C4–C7 receive B1 only.
        /// </summary>
        public abstract IStateResult CCRS_SelfUnderstood_C4(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_SpeechClarity_C5(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_UnderstandOthers_C6(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ChangeCommunication_C7(eModuleID AppID, IFieldEdit B1);
        #endregion "CCRS methods - Communication"


        #region "CCRS methods - Vision"

        /// <summary>
        /// All four vision items take B1 and no other field.
        /// </summary>
        public abstract IStateResult CCRS_Vision_D1(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_VisionProblem_D2a(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_VisionProblem_D2b(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_VisualAppliances_D3(eModuleID AppID, IFieldEdit B1);

        #endregion "CCRS methods - Vision"


        #region "CCRS methods - Mood and Behaviour"

        /// <summary>
        /// Each depression indicator E1a–E1p receives both B1 and the E2 field. E2's own rule,
        /// CCRS_MoodPersistence_E2, takes only B1, so its field can be resolved before the
        /// indicators.
        /// </summary>
        public abstract IStateResult CCRS_IndicatorsDepression_E1a(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1b(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1c(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1d(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1e(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1f(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1g(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1h(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1i(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1j(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1k(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1l(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1m(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1n(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1o(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        public abstract IStateResult CCRS_IndicatorsDepression_E1p(eModuleID AppID, IFieldEdit B1, IFieldEdit E2);
        /// <summary>
        /// E2 receives B1 only, and its field is then passed into the E1 items above.
        /// </summary>
        public abstract IStateResult CCRS_MoodPersistence_E2(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ChangeMood_E3(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// The behaviour symptoms come in A/B pairs. Unlike the G1 pairs further down, a B variant
        /// here does not receive its A field, only B1.
        /// </summary>
        public abstract IStateResult CCRS_BehaviourSymptoms_E4aA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4aB(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4bA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4bB(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4cA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4cB(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4dA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4dB(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4eA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_BehaviourSymptoms_E4eB(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// Change in behavioural symptoms takes B1 only.
        /// </summary>
        public abstract IStateResult CCRS_ChangeBehaviouralSymptoms_E5(eModuleID AppID, IFieldEdit B1);

        #endregion "CCRS methods - Mood and Behaviour"


        #region "CCRS methods - Social Functioning"
        /// <summary>
        /// F1all receives B1, and its field is then passed with B1 to F1a–F1f.
        /// </summary>
        public abstract IStateResult CCRS_SenseInitiative_F1all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_SenseInitiative_F1a(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        public abstract IStateResult CCRS_SenseInitiative_F1b(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        public abstract IStateResult CCRS_SenseInitiative_F1c(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        public abstract IStateResult CCRS_SenseInitiative_F1d(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        public abstract IStateResult CCRS_SenseInitiative_F1e(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        public abstract IStateResult CCRS_SenseInitiative_F1f(eModuleID AppID, IFieldEdit B1, IFieldEdit F1all);
        /// <summary>
        /// F2all follows the same pattern for F2a–F2g: B1 plus the group's "all" field.
        /// </summary>
        public abstract IStateResult CCRS_UnsettledRelationships_F2all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_UnsettledRelationships_F2a(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2b(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2c(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2d(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2e(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2f(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        public abstract IStateResult CCRS_UnsettledRelationships_F2g(eModuleID AppID, IFieldEdit B1, IFieldEdit F2all);
        /// <summary>
        /// The past-roles items take B1 but no group field.
        /// </summary>
        public abstract IStateResult CCRS_PastRoles_F3a(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_PastRoles_F3b(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_PastRoles_F3c(eModuleID AppID, IFieldEdit B1);

        #endregion "CCRS methods - Social Functioning"


        #region "CCRS methods - Activity of Daily Living - Mobility and Stability"
        /// <summary>
        /// G1aA is the only A item of the G1 pairs that takes no B1 field.
        /// </summary>
        public abstract IStateResult CCRS_ADL_G1aA(eModuleID AppID);
        /// <summary>
        /// G1aB and G1bB receive only their matching A field, not B1.
        /// </summary>
        public abstract IStateResult CCRS_ADL_G1aB(eModuleID AppID, IFieldEdit G1aA);
        public abstract IStateResult CCRS_ADL_G1bA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1bB(eModuleID AppID, IFieldEdit G1bA);
        /// <summary>
        /// From G1cA on, every A item receives B1.
        /// </summary>
        public abstract IStateResult CCRS_ADL_G1cA(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// G1cB–G1fB receive both B1 and their matching A field, so the A field must be available
        /// before the B item is computed.
        /// </summary>
        public abstract IStateResult CCRS_ADL_G1cB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1cA);
        public abstract IStateResult CCRS_ADL_G1dA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1dB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1dA);
        public abstract IStateResult CCRS_ADL_G1eA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1eB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1eA);
        public abstract IStateResult CCRS_ADL_G1fA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1fB(eModuleID AppID, IFieldEdit B1, IFieldEdit G1fA);
        public abstract IStateResult CCRS_ADL_G1gA(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// G1gB–G1jB go back to receiving only their matching A field, without B1.
        /// </summary>
        public abstract IStateResult CCRS_ADL_G1gB(eModuleID AppID, IFieldEdit G1gA);
        public abstract IStateResult CCRS_ADL_G1hA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1hB(eModuleID AppID, IFieldEdit G1hA);
        public abstract IStateResult CCRS_ADL_G1iA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1iB(eModuleID AppID, IFieldEdit G1iA);
        public abstract IStateResult CCRS_ADL_G1jA(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADL_G1jB(eModuleID AppID, IFieldEdit G1jA);
        /// <summary>
        /// Bathing G2a takes only AppID, and G2b receives the G2a field.
        /// </summary>
        public abstract IStateResult CCRS_Bathing_G2a(eModuleID AppID);
        public abstract IStateResult CCRS_Bathing_G2b(eModuleID AppID, IFieldEdit G2a);
        /// <summary>
        /// Both balance items receive B1.
        /// </summary>
        public abstract IStateResult CCRS_Balance_G3a(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_Balance_G3b(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// The range-of-motion A/B pairs take only AppID. No B item receives its A field.
        /// </summary>
        public abstract IStateResult CCRS_RangeMotion_G4aA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4aB(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4bA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4bB(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4cA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4cB(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4dA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4dB(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4eA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4eB(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4fA(eModuleID AppID);
        public abstract IStateResult CCRS_RangeMotion_G4fB(eModuleID AppID);
        /// <summary>
        /// G5all receives B1. G5a and G5b then receive B1 and G5all, while G5c and G5d receive only
        /// G5all.
        /// </summary>
        public abstract IStateResult CCRS_ModeLocomotion_G5all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ModeLocomotion_G5a(eModuleID AppID, IFieldEdit B1, IFieldEdit G5all);
        public abstract IStateResult CCRS_ModeLocomotion_G5b(eModuleID AppID, IFieldEdit B1, IFieldEdit G5all);
        /// <summary>
        /// G5c and G5d do not receive B1, unlike G5a and G5b.
        /// </summary>
        public abstract IStateResult CCRS_ModeLocomotion_G5c(eModuleID AppID, IFieldEdit G5all);
        public abstract IStateResult CCRS_ModeLocomotion_G5d(eModuleID AppID, IFieldEdit G5all);
        /// <summary>
        /// The transfer group does not use B1 at all: G6all takes only AppID, and G6a–G6e receive
        /// the G6all field.
        /// </summary>
        public abstract IStateResult CCRS_ModeTransfer_G6all(eModuleID AppID);
        public abstract IStateResult CCRS_ModeTransfer_G6a(eModuleID AppID, IFieldEdit G6all);
        public abstract IStateResult CCRS_ModeTransfer_G6b(eModuleID AppID, IFieldEdit G6all);
        public abstract IStateResult CCRS_ModeTransfer_G6c(eModuleID AppID, IFieldEdit G6all);
        public abstract IStateResult CCRS_ModeTransfer_G6d(eModuleID AppID, IFieldEdit G6all);
        public abstract IStateResult CCRS_ModeTransfer_G6e(eModuleID AppID, IFieldEdit G6all);
        /// <summary>
        /// Task segmentation receives B1 only.
        /// </summary>
        public abstract IStateResult CCRS_TaskSegmentation_G7(eModuleID AppID, IFieldEdit B1);
        /// <summary>
        /// G8all receives B1, and G8a–G8d receive both B1 and G8all.
        /// </summary>
        public abstract IStateResult CCRS_ADLRehabilitation_G8all(eModuleID AppID, IFieldEdit B1);
        public abstract IStateResult CCRS_ADLRehabilitation_G8a(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all);
        public abstract IStateResult CCRS_ADLRehabilitation_G8b(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all);
        public abstract IStateResult CCRS_ADLRehabilitation_G8c(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all);
        public abstract IStateResult CCRS_ADLRehabilitation_G8d(eModuleID AppID, IFieldEdit B1, IFieldEdit G8all);
        /// <summary>
        /// The ADL change item takes only AppID.
        /// </summary>
        public abstract IStateResult CCRS_ChangeADLFunction_G9(eModuleID AppID);

        #endregion "CCRS methods - Activity of Daily Living - Mobility and Stability"


        #region "CCRS methods - Activity of Daily Living - Personal hygiene"

        /// <summary>
        /// The continence items take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_BowelContinence_H1a(eModuleID AppID);
        public abstract IStateResult CCRS_BladderContinence_H1b(eModuleID AppID);
        /// <summary>
        /// H2all takes only AppID, and H2a–H2d receive its field.
        /// </summary>
        public abstract IStateResult CCRS_BowelEliminationPattern_H2all(eModuleID AppID);
        public abstract IStateResult CCRS_BowelEliminationPattern_H2a(eModuleID AppID, IFieldEdit H2all);
        public abstract IStateResult CCRS_BowelEliminationPattern_H2b(eModuleID AppID, IFieldEdit H2all);
        public abstract IStateResult CCRS_BowelEliminationPattern_H2c(eModuleID AppID, IFieldEdit H2all);
        public abstract IStateResult CCRS_BowelEliminationPattern_H2d(eModuleID AppID, IFieldEdit H2all);
        /// <summary>
        /// H3all takes only AppID, and H3a–H3i receive its field.
        /// </summary>
        public abstract IStateResult CCRS_AppliancesPrograms_H3all(eModuleID AppID);
        public abstract IStateResult CCRS_AppliancesPrograms_H3a(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3b(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3c(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3d(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3e(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3f(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3g(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3h(eModuleID AppID, IFieldEdit H3all);
        public abstract IStateResult CCRS_AppliancesPrograms_H3i(eModuleID AppID, IFieldEdit H3all);
        /// <summary>
        /// The urinary continence change item takes only AppID and no controlling field.
        /// </summary>
        public abstract IStateResult CCRS_ChangeUrinaryContinence_H4(eModuleID AppID);

        #endregion "CCRS methods - Activity of Daily Living - Personal hygiene"


        #region "CCRS methods - disease Diagnosis and Health Conditions"

        /// <summary>
        /// I1all takes only AppID. Each disease item from I1a through I1uu then receives the I1all
        /// field and nothing else besides AppID.
        /// </summary>
        public abstract IStateResult CCRS_Diseases_I1all(eModuleID AppID);
        public abstract IStateResult CCRS_Diseases_I1a(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1b(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1c(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1d(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1e(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1f(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1g(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1h(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1i(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1j(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1k(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1l(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1m(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1n(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1o(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1p(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1q(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1r(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1s(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1t(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1u(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1v(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1w(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1x(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1y(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1z(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1aa(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1bb(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1cc(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1dd(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1ee(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1ff(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1gg(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1hh(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1ii(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1jj(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1kk(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1ll(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1mm(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1nn(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1oo(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1pp(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1qq(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1rr(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1ss(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1tt(eModuleID AppID, IFieldEdit I1all);
        public abstract IStateResult CCRS_Diseases_I1uu(eModuleID AppID, IFieldEdit I1all);

        /// <summary>
        /// I2all takes only AppID, and I2a–I2m receive its field.
        /// </summary>
        public abstract IStateResult CCRS_Infections_I2all(eModuleID AppID);
        public abstract IStateResult CCRS_Infections_I2a(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2b(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2c(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2d(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2e(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2f(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2g(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2h(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2i(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2j(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2k(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2l(eModuleID AppID, IFieldEdit I2all);
        public abstract IStateResult CCRS_Infections_I2m(eModuleID AppID, IFieldEdit I2all);

        /// <summary>
        /// The diagnosis items I3a–I3f have no "all" item and take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_Diagnosis_I3a(eModuleID AppID);
        public abstract IStateResult CCRS_Diagnosis_I3b(eModuleID AppID);
        public abstract IStateResult CCRS_Diagnosis_I3c(eModuleID AppID);
        public abstract IStateResult CCRS_Diagnosis_I3d(eModuleID AppID);
        public abstract IStateResult CCRS_Diagnosis_I3e(eModuleID AppID);
        public abstract IStateResult CCRS_Diagnosis_I3f(eModuleID AppID);

        #endregion "CCRS methods - disease Diagnosis and Health Conditions"


        #region "CCRS methods - Health Conditions"

        /// <summary>
        /// J1all takes only AppID, and J1a–J1o receive its field.
        /// </summary>
        public abstract IStateResult CCRS_ProblemConditions_J1all(eModuleID AppID);
        public abstract IStateResult CCRS_ProblemConditions_J1a(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1b(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1c(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1d(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1e(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1f(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1g(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1h(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1i(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1j(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1k(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1l(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1m(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1n(eModuleID AppID, IFieldEdit J1all);
        public abstract IStateResult CCRS_ProblemConditions_J1o(eModuleID AppID, IFieldEdit J1all);
        /// <summary>
        /// Pain frequency J2a takes only AppID, and its field controls the intensity and site items
        /// after it.
        /// </summary>
        public abstract IStateResult CCRS_PainFrequency_J2a(eModuleID AppID);
        /// <summary>
        /// Pain intensity receives the J2a field.
        /// </summary>
        public abstract IStateResult CCRS_PainIntensity_J2b(eModuleID AppID, IFieldEdit J2a);
        /// <summary>
        /// Each pain site item J3a–J3j receives the J2a field rather than a J3 "all" field.
        /// </summary>
        public abstract IStateResult CCRS_PainSite_J3a(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3b(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3c(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3d(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3e(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3f(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3g(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3h(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3i(eModuleID AppID, IFieldEdit J2a);
        public abstract IStateResult CCRS_PainSite_J3j(eModuleID AppID, IFieldEdit J2a);

        /// <summary>
        /// J4all takes only AppID, and J4a–J4d receive its field.
        /// </summary>
        public abstract IStateResult CCRS_Accidents_J4all(eModuleID AppID);
        public abstract IStateResult CCRS_Accidents_J4a(eModuleID AppID, IFieldEdit J4all);
        public abstract IStateResult CCRS_Accidents_J4b(eModuleID AppID, IFieldEdit J4all);
        public abstract IStateResult CCRS_Accidents_J4c(eModuleID AppID, IFieldEdit J4all);
        public abstract IStateResult CCRS_Accidents_J4d(eModuleID AppID, IFieldEdit J4all);

        /// <summary>
        /// J5all takes only AppID, and J5a–J5c receive its field.
        /// </summary>
        public abstract IStateResult CCRS_Stability_J5all(eModuleID AppID);
        public abstract IStateResult CCRS_Stability_J5a(eModuleID AppID, IFieldEdit J5all);
        public abstract IStateResult CCRS_Stability_J5b(eModuleID AppID, IFieldEdit J5all);
        public abstract IStateResult CCRS_Stability_J5c(eModuleID AppID, IFieldEdit J5all);

        #endregion "CCRS methods - Health Conditions"


        #region "CCRS methods - Nutrition"
        /// <summary>
        /// K1all takes only AppID, and K1a–K1c receive its field.
        /// </summary>
        public abstract IStateResult CCRS_Problem_K1all(eModuleID AppID);
        public abstract IStateResult CCRS_Problem_K1a(eModuleID AppID, IFieldEdit K1all);
        public abstract IStateResult CCRS_Problem_K1b(eModuleID AppID, IFieldEdit K1all);
        public abstract IStateResult CCRS_Problem_K1c(eModuleID AppID, IFieldEdit K1all);
        /// <summary>
        /// Height and weight take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_Height_K2a(eModuleID AppID);
        public abstract IStateResult CCRS_Weight_K2b(eModuleID AppID);
        /// <summary>
        /// The weight loss and gain items come in _FA and _QA variants. Each takes only AppID and
        /// no controlling field.
        /// </summary>
        public abstract IStateResult CCRS_WeightLoss_K3a_FA(eModuleID AppID);
        public abstract IStateResult CCRS_WeightLoss_K3a_QA(eModuleID AppID);
        public abstract IStateResult CCRS_WeightGain_K3b_FA(eModuleID AppID);
        public abstract IStateResult CCRS_WeightGain_K3b_QA(eModuleID AppID);
        /// <summary>
        /// K4all takes only AppID, and K4a–K4c receive its field.
        /// </summary>
        public abstract IStateResult CCRS_NutritionalProblems_K4all(eModuleID AppID);
        public abstract IStateResult CCRS_NutritionalProblems_K4a(eModuleID AppID, IFieldEdit K4all);
        public abstract IStateResult CCRS_NutritionalProblems_K4b(eModuleID AppID, IFieldEdit K4all);
        public abstract IStateResult CCRS_NutritionalProblems_K4c(eModuleID AppID, IFieldEdit K4all);
        /// <summary>
        /// K5all takes only AppID, and K5a–K5h receive its field.
        /// </summary>
        public abstract IStateResult CCRS_NutritionalApproaches_K5all(eModuleID AppID);
        public abstract IStateResult CCRS_NutritionalApproaches_K5a(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5b(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5c(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5d(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5e(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5f(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5g(eModuleID AppID, IFieldEdit K5all);
        public abstract IStateResult CCRS_NutritionalApproaches_K5h(eModuleID AppID, IFieldEdit K5all);

        /// <summary>
        /// Both intake items receive the K5a and K5b fields rather than K5all, so those two
        /// approach fields must be resolved first.
        /// </summary>
        public abstract IStateResult CCRS_Intake_K6a(eModuleID AppID, IFieldEdit K5a, IFieldEdit K5b);
        public abstract IStateResult CCRS_Intake_K6b(eModuleID AppID, IFieldEdit K5a, IFieldEdit K5b);
        #endregion "CCRS methods - Nutrition"


        #region "CCRS methods - Oral Status"
        /// <summary>
        /// L1all takes only AppID, and L1a–L1f receive its field.
        /// </summary>
        public abstract IStateResult CCRS_OralStatus_L1all(eModuleID AppID);
        public abstract IStateResult CCRS_OralStatus_L1a(eModuleID AppID, IFieldEdit L1all);
        public abstract IStateResult CCRS_OralStatus_L1b(eModuleID AppID, IFieldEdit L1all);
        public abstract IStateResult CCRS_OralStatus_L1c(eModuleID AppID, IFieldEdit L1all);
        public abstract IStateResult CCRS_OralStatus_L1d(eModuleID AppID, IFieldEdit L1all);
        public abstract IStateResult CCRS_OralStatus_L1e(eModuleID AppID, IFieldEdit L1all);
        public abstract IStateResult CCRS_OralStatus_L1f(eModuleID AppID, IFieldEdit L1all);
        #endregion "CCRS methods - Oral Status"


        #region "CCRS methods - Ulcers, Skin Condition and Skin Treatments"

        /// <summary>
        /// The ulcer items M1a–M1d take only AppID. Their four fields are then all passed to each
        /// pressure-ulcer item.
        /// </summary>
        public abstract IStateResult CCRS_Ulcers_M1a(eModuleID AppID);
        public abstract IStateResult CCRS_Ulcers_M1b(eModuleID AppID);
        public abstract IStateResult CCRS_Ulcers_M1c(eModuleID AppID);
        public abstract IStateResult CCRS_Ulcers_M1d(eModuleID AppID);
        /// <summary>
        /// Both pressure-ulcer items need all four M1 fields, in the order M1a, M1b, M1c, M1d.
        /// </summary>
        public abstract IStateResult CCRS_PressureUlcer_M2a(eModuleID AppID, IFieldEdit M1a, IFieldEdit M1b, IFieldEdit M1c, IFieldEdit M1d);
        public abstract IStateResult CCRS_PressureUlcer_M2b(eModuleID AppID, IFieldEdit M1a, IFieldEdit M1b, IFieldEdit M1c, IFieldEdit M1d);
        /// <summary>
        /// The resolved-ulcer history item takes only AppID.
        /// </summary>
        public abstract IStateResult CCRS_HistoryResolvedUlcers_M3(eModuleID AppID);

        /// <summary>
        /// M4all takes only AppID, and M4a–M4g receive its field. The items from M4a to M4d are
        /// abstract.
        /// </summary>
        public abstract IStateResult CCRS_OtherSkin_M4all(eModuleID AppID);
        public abstract IStateResult CCRS_OtherSkin_M4a(eModuleID AppID, IFieldEdit M4all);
        public abstract IStateResult CCRS_OtherSkin_M4b(eModuleID AppID, IFieldEdit M4all);
        public abstract IStateResult CCRS_OtherSkin_M4c(eModuleID AppID, IFieldEdit M4all);
        public abstract IStateResult CCRS_OtherSkin_M4d(eModuleID AppID, IFieldEdit M4all);
        /// <summary>
        /// From here through O4f the items are virtual and return default, so a derived class gets
        /// that default unless it overrides them.
        /// </summary>
        public virtual IStateResult CCRS_OtherSkin_M4e(eModuleID AppID, IFieldEdit M4all) => default;
        public virtual IStateResult CCRS_OtherSkin_M4f(eModuleID AppID, IFieldEdit M4all) => default;
        public virtual IStateResult CCRS_OtherSkin_M4g(eModuleID AppID, IFieldEdit M4all) => default;
        /// <summary>
        /// M5all takes only AppID, and M5a–M5i receive its field. All of them default unless
        /// overridden.
        /// </summary>
        public virtual IStateResult CCRS_SkinTreatments_M5all(eModuleID AppID) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5a(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5b(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5c(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5d(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5e(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5f(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5g(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5h(eModuleID AppID, IFieldEdit M5all) => default;
        public virtual IStateResult CCRS_SkinTreatments_M5i(eModuleID AppID, IFieldEdit M5all) => default;
        /// <summary>
        /// M6all takes only AppID, and M6a–M6f receive its field, all overridable defaults.
        /// </summary>
        public virtual IStateResult CCRS_Foot_M6all(eModuleID AppID) => default;
        public virtual IStateResult CCRS_Foot_M6a(eModuleID AppID, IFieldEdit M6all) => default;
        public virtual IStateResult CCRS_Foot_M6b(eModuleID AppID, IFieldEdit M6all) => default;
        public virtual IStateResult CCRS_Foot_M6c(eModuleID AppID, IFieldEdit M6all) => default;
        public virtual IStateResult CCRS_Foot_M6d(eModuleID AppID, IFieldEdit M6all) => default;
        public virtual IStateResult CCRS_Foot_M6e(eModuleID AppID, IFieldEdit M6all) => default;
        public virtual IStateResult CCRS_Foot_M6f(eModuleID AppID, IFieldEdit M6all) => default;
        #endregion "CCRS methods - Ulcers, Skin Condition and Skin Treatments"


        #region "CCRS methods - Sleep awake schedule and preferred times, and activity"

        /// <summary>
        /// N1all takes only AppID, and N1a–N1c receive its field without B1.
        /// </summary>
        public virtual IStateResult CCRS_TimeAwake_N1all(eModuleID AppID) => default;
        public virtual IStateResult CCRS_TimeAwake_N1a(eModuleID AppID, IFieldEdit N1all) => default;
        public virtual IStateResult CCRS_TimeAwake_N1b(eModuleID AppID, IFieldEdit N1all) => default;
        public virtual IStateResult CCRS_TimeAwake_N1c(eModuleID AppID, IFieldEdit N1all) => default;
        /// <summary>
        /// The average-time item receives B1 only.
        /// </summary>
        public virtual IStateResult CCRS_AverageTime_N2(eModuleID AppID, IFieldEdit B1) => default;
        /// <summary>
        /// N3all receives B1, and N3a–N3d receive B1 and N3all.
        /// </summary>
        public virtual IStateResult CCRS_PreferredSetting_N3all(eModuleID AppID, IFieldEdit B1) => default;
        public virtual IStateResult CCRS_PreferredSetting_N3a(eModuleID AppID, IFieldEdit B1, IFieldEdit N3all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N3b(eModuleID AppID, IFieldEdit B1, IFieldEdit N3all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N3c(eModuleID AppID, IFieldEdit B1, IFieldEdit N3all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N3d(eModuleID AppID, IFieldEdit B1, IFieldEdit N3all) => default;
        /// <summary>
        /// N4all receives B1, and N4a–N4l receive B1 and N4all.
        /// </summary>
        public virtual IStateResult CCRS_PreferredSetting_N4all(eModuleID AppID, IFieldEdit B1) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4a(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4b(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4c(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4d(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4e(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4f(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4g(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4h(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4i(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4j(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4k(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        public virtual IStateResult CCRS_PreferredSetting_N4l(eModuleID AppID, IFieldEdit B1, IFieldEdit N4all) => default;
        /// <summary>
        /// The two activity-change items receive B1 only.
        /// </summary>
        public virtual IStateResult CCRS_ChangeActivity_N5a(eModuleID AppID, IFieldEdit B1) => default;
        public virtual IStateResult CCRS_ChangeActivity_N5b(eModuleID AppID, IFieldEdit B1) => default;

        #endregion "CCRS methods - Sleep awake schedule and preferred times, and activity"


        #region "CCRS methods - Medications"

        /// <summary>
        /// O1 takes only AppID. Its field then controls O2 and O4a–O4f, and DisableFieldByO1
        /// disables a field when O1 is "0" or empty.
        /// </summary>
        public virtual IStateResult CCRS_NumberMedication_O1(eModuleID AppID) => default;
        /// <summary>
        /// New medication O2 receives the O1 field.
        /// </summary>
        public virtual IStateResult CCRS_NewMedication_O2(eModuleID AppID, IFieldEdit O1) => default;
        /// <summary>
        /// The injections item O3 does not receive O1.
        /// </summary>
        public virtual IStateResult CCRS_Injections_O3(eModuleID AppID) => default;
        /// <summary>
        /// Each of O4a–O4f receives the O1 field and defaults unless overridden.
        /// </summary>
        public virtual IStateResult CCRS_DaysMedication_O4a(eModuleID AppID, IFieldEdit O1) => default;
        public virtual IStateResult CCRS_DaysMedication_O4b(eModuleID AppID, IFieldEdit O1) => default;
        public virtual IStateResult CCRS_DaysMedication_O4c(eModuleID AppID, IFieldEdit O1) => default;
        public virtual IStateResult CCRS_DaysMedication_O4d(eModuleID AppID, IFieldEdit O1) => default;
        public virtual IStateResult CCRS_DaysMedication_O4e(eModuleID AppID, IFieldEdit O1) => default;
        public virtual IStateResult CCRS_DaysMedication_O4f(eModuleID AppID, IFieldEdit O1) => default;
        
        #endregion "CCRS methods - Medications"

        #region "CCRS methods - Medications - piggy back Logic from other items"
        // These are not generated as they are not in the XML file of logic. These are going to be special handcrafted  edits passes the other field names as part of the call
        public abstract void CCRS_MedicationNameDose_U1(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
             List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5,
             List<IFieldEdit> U6);

        /// <summary>
        /// Same signature as the U1 method: it returns nothing and receives the IStateResults to
        /// write into, an occurrenceNumber and the field lists for all six medication columns
        /// U1–U6.
        /// </summary>
        public abstract void CCRS_RouteAdministration_U2(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
           List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5,
           List<IFieldEdit> U6);

        /// <summary>
        /// Same shape as U1 and U2: void, an IStateResults, an occurrence number, and the U1–U6
        /// field lists in that order.
        /// </summary>
        public abstract void CCRS_Frequency_U3(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
           List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5,
           List<IFieldEdit> U6);

        /// <summary>
        /// Same shape as the other U methods: any state it produces has to go into stateResults,
        /// since it returns nothing.
        /// </summary>
        public abstract void CCRS_AmountAdministered_U4(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
           List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5,
           List<IFieldEdit> U6);

        /// <summary>
        /// Unlike the other U methods, this one receives only two lists, and in the order U5 then
        /// U3, not in column order. Callers must pass them in that order.
        /// </summary>
        public abstract void CCRS_NumberDoses_U5(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
          List<IFieldEdit> U5, List<IFieldEdit> U3);

        /// <summary>
        /// DIN receives all six lists in column order, like U1–U4.
        /// </summary>
        public abstract void CCRS_DIN_U6(eModuleID AppID, IStateResults stateResults, int occurrenceNumber,
           List<IFieldEdit> U1, List<IFieldEdit> U2, List<IFieldEdit> U3, List<IFieldEdit> U4, List<IFieldEdit> U5, List<IFieldEdit> U6);
        #endregion "CCRS methods - Medications"

        #region "CCRS methods - Special treatments and Conditions"

        /// <summary>
        /// P1aAll and the sub-items P1aa–P1al are virtual and return default. P1am onward are
        /// abstract again, so implementations must supply those.
        /// </summary>
        public virtual IStateResult CCRS_SpecialTreatments_P1aAll(eModuleID AppID) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1aa(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ab(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ac(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ad(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ae(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1af(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ag(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ah(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ai(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1aj(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1ak(eModuleID AppID, IFieldEdit P1aAll) => default;
        public virtual IStateResult CCRS_SpecialTreatments_P1al(eModuleID AppID, IFieldEdit P1aAll) => default;
        /// <summary>
        /// From P1am to the end of the class every item is abstract and must be implemented.
        /// </summary>
        public abstract IStateResult CCRS_SpecialTreatments_P1am(eModuleID AppID, IFieldEdit P1aAll);
        public abstract IStateResult CCRS_SpecialTreatments_P1an(eModuleID AppID, IFieldEdit P1aAll);
        public abstract IStateResult CCRS_SpecialTreatments_P1ao(eModuleID AppID, IFieldEdit P1aAll);
        public abstract IStateResult CCRS_SpecialTreatments_P1ap(eModuleID AppID, IFieldEdit P1aAll);
        public abstract IStateResult CCRS_SpecialTreatments_P1aq(eModuleID AppID, IFieldEdit P1aAll);
        public abstract IStateResult CCRS_SpecialTreatments_P1ar(eModuleID AppID, IFieldEdit P1aAll);
        /// <summary>
        /// The therapy items come in A/B pairs that take only AppID. No B item receives its A
        /// field.
        /// </summary>
        public abstract IStateResult CCRS_Therapies_P1baA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1baB(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bbA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bbB(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bcA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bcB(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bdA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bdB(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1beA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1beB(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bfA(eModuleID AppID);
        public abstract IStateResult CCRS_Therapies_P1bfB(eModuleID AppID);
        /// <summary>
        /// P2all takes only AppID, and P2a–P2e receive its field.
        /// </summary>
        public abstract IStateResult CCRS_InterventionPrograms_P2all(eModuleID AppID);
        public abstract IStateResult CCRS_InterventionPrograms_P2a(eModuleID AppID, IFieldEdit P2all);
        public abstract IStateResult CCRS_InterventionPrograms_P2b(eModuleID AppID, IFieldEdit P2all);
        public abstract IStateResult CCRS_InterventionPrograms_P2c(eModuleID AppID, IFieldEdit P2all);
        public abstract IStateResult CCRS_InterventionPrograms_P2d(eModuleID AppID, IFieldEdit P2all);
        public abstract IStateResult CCRS_InterventionPrograms_P2e(eModuleID AppID, IFieldEdit P2all);
        /// <summary>
        /// The nursing rehabilitation items P3a–P3k take only AppID and no controlling field.
        /// </summary>
        public abstract IStateResult CCRS_NursingRehabilitation_P3a(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3b(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3c(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3d(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3e(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3f(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3g(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3h(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3i(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3j(eModuleID AppID);
        public abstract IStateResult CCRS_NursingRehabilitation_P3k(eModuleID AppID);
        /// <summary>
        /// The device items P4a–P4e take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_Devices_P4a(eModuleID AppID);
        public abstract IStateResult CCRS_Devices_P4b(eModuleID AppID);
        public abstract IStateResult CCRS_Devices_P4c(eModuleID AppID);
        public abstract IStateResult CCRS_Devices_P4d(eModuleID AppID);
        public abstract IStateResult CCRS_Devices_P4e(eModuleID AppID);
        /// <summary>
        /// The hospital stay, emergency visit, physician visit, physician orders and abnormal lab
        /// items each take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_HospitalStay_P5(eModuleID AppID);
        public abstract IStateResult CCRS_EmergencyVisit_P6(eModuleID AppID);
        public abstract IStateResult CCRS_PhysicianVisit_P7(eModuleID AppID);
        public abstract IStateResult CCRS_PhysicianOrders_P8(eModuleID AppID);
        public abstract IStateResult CCRS_AbnormalLab_P9(eModuleID AppID);

        #endregion "CCRS methods - Special treatments and Conditions"


        #region "CCRS methods - Notes"

        #endregion "CCRS methods - Notes"


        #region "CCRS methods - discharge"

        /// <summary>
        /// The discharge potential items Q1a–Q1c take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_DischargePotential_Q1a(eModuleID AppID);
        public abstract IStateResult CCRS_DischargePotential_Q1b(eModuleID AppID);
        public abstract IStateResult CCRS_DischargePotential_Q1c(eModuleID AppID);
        /// <summary>
        /// Overall change and the participation items R1a–R1c take only AppID.
        /// </summary>
        public abstract IStateResult CCRS_OverallChange_Q2(eModuleID AppID);
        public abstract IStateResult CCRS_ParticipationAssessment_R1a(eModuleID AppID);
        public abstract IStateResult CCRS_ParticipationAssessment_R1b(eModuleID AppID);
        public abstract IStateResult CCRS_ParticipationAssessment_R1c(eModuleID AppID);
        /// <summary>
        /// R3a takes only AppID, and its field is passed to the institution-to item after it.
        /// </summary>
        public abstract IStateResult CCRS_DischargeFacilityLevelCare_R3a(eModuleID AppID);
        /// <summary>
        /// Receives the R3a field, so R3a must be available before this item is computed.
        /// </summary>
        public abstract IStateResult CCRS_InstitutionTo_R3b(eModuleID AppID, IFieldEdit R3a);

        /// <summary>
        /// The discharge date item takes only AppID. Its field is then passed as r4 to the item
        /// after it.
        /// </summary>
        public abstract IStateResult CCRS_DischargeDate_R4(eModuleID AppID);
        /// <summary>
        /// Receives the field named r4, the discharge date field, rather than a field of its own R3
        /// group.
        /// </summary>
        public abstract IStateResult CCRS_Covid19_R3c(eModuleID AppID, IFieldEdit r4);
        /// <summary>
        /// Void like the U methods, but its parameter order differs: stateResults, occurrenceNumber
        /// and the R2b list come first, and AppID comes last.
        /// </summary>
        public abstract void CCRS_Signature_R2b(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> R2b, eModuleID AppID);

        #endregion "CCRS methods - discharge"
        /// <summary>
        /// The three Y items take no arguments. CCRS_Y3 is a separate member from
        /// CCRS_SubmissionType_Y3 above, and both must be implemented.
        /// </summary>
        public abstract IStateResult CCRS_Y1();
        public abstract IStateResult CCRS_Y2();
        public abstract IStateResult CCRS_Y3();

    }
}
