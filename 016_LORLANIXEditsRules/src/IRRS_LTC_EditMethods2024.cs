/*
 * Runs field-level validity edits on long-term-care IRRS records. Each check takes the message
 * sink, the module that holds the record's fields, and usually a field key. Most checks share one
 * shape: skip when the field is absent, build a message key from an edit code plus the field's
 * CIHI_ID, then either create a message and return or record that key as not applicable.
 * Value-range rules go to Validators and cCommonMethods, and a few checks read the cached lookup
 * tables or cIRRS_DataAccessMethods. The three public overrides act only on IRRS modules whose
 * discharge reason is "5", and test that the discharge record links to the expected earlier
 * assessment.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        /// <summary>
        /// The lookups argument is not stored and the base receives null. Checks in this class read
        /// lookup data through CachedLookUps.GetInstance() instead.
        /// </summary>
        public IRRS_LTC_EditMethods2024(Iirrs_LTCEditsLookUps lookups) : base(null)
        {
        }

        #region LORLANIX Standard Edits

        /// <summary>
        /// Writes LORLANIX_DateLater when the field holds a date and the comparison with today comes
        /// back negative. A null clock falls back to SystemClock, so callers need not pass one.
        /// </summary>
        private static void CheckIsDateAfterCurrentDate(IMessages messages, IModule module, string fieldKey, IClock clock = null)
        {
            // An absent field ends the check with neither a message nor a not-applicable key, so
            // the edit leaves no trace for this record.
            if (!module.Fields.FieldExists(fieldKey))
                return;

            if (clock == null)
            {
                clock = new SystemClock();
            }

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            // The CIHI_ID suffix keeps keys distinct when one edit runs over several fields; a
            // field whose CIHI_ID is ABC gets the key LORLANIX_DateLater_ABC.
            string m_MessageKey = @"LORLANIX_DateLater" + "_" + m_Code.FieldDetail.CIHI_ID;
            if (cCommonMethods.IsDate(m_Code.ValidateValue))
            {
                string m_CodeValidateValue = m_Code.ValidateValue;
                // Today is rendered as yyyy/MM/dd text so that DateDiffCompare receives two
                // strings, the field value and today.
                string m_Today = clock.Now.ToString("yyyy/MM/dd");
                if (cCommonMethods.DateDiffCompare(m_CodeValidateValue, m_Today) < 0)
                {
                    // This message carries the field's UserHeader, whereas the other checks here
                    // pass CIHI_Header.
                    messages.Create("LORLANIX_DateLater", m_MessageKey, m_Code.FieldDetail.UserHeader, 0, m_Code);
                    return;
                }
            }

            // Reached for non-date values as well as for dates whose comparison is not negative;
            // malformed dates are left to CheckIsValidDate.
            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void CheckIsValidDate(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"InvalidDate" + "_" + m_Code.FieldDetail.CIHI_ID;
            // An empty value passes; only non-empty text that IsDate rejects raises InvalidDate.
            if (m_Code.ValidateValue.Length > 0 && !cCommonMethods.IsDate(m_Code.ValidateValue))
            {
                messages.Create("InvalidDate", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_IRRS_0001(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0001" + "_" + m_Code.FieldDetail.CIHI_ID;
            // The validator receives the raw ValidateValue string; the empty case never reaches
            // it.
            if (m_Code.ValidateValue.Length > 0 && !Validators.IRRS_0001_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0001", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_IRRS_0003(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0003" + "_" + m_Code.FieldDetail.CIHI_ID;
            // The IRRS_0003 validator gets the module and the element's own FieldDetail.FieldKey
            // rather than the value, and looks the field up itself.
            if (m_Code.ValidateValue.Length > 0 && !Validators.IRRS_0003_Validator(module, m_Code.FieldDetail.FieldKey))
            {
                messages.Create("IRRS_0003", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private void Check_IRRS_0062(IMessages messages, IModule module, string fieldKey)
        {
            //Since IRRS_0062 edit was removed in P18 so just return (In case of FK700747, we already have Check_FK700747 for this edit.
            return;
        }

        private static void Check_IRRS_0069(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            // The operation type comes from the record's DASISCode setting. Only types accepted by
            // Is_OT_ApplicableTo_NE_CE_UE go on to the provider comparison; all other types fall
            // straight to the not-applicable key.
            IRRS_OperationTypeExtensions.eIRRSOperationType m_SubmittingProvOperationType = IRRS_OperationTypeExtensions.GetIRRS_OperatorEnum(module.ModuleElement.RecordElement[eRecordSettingKey.DASISCode]);
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0069" + "_" + m_Code.FieldDetail.CIHI_ID;
            if (IRRS_OperationTypeExtensions.Is_OT_ApplicableTo_NE_CE_UE(m_SubmittingProvOperationType))
            {
                IFieldElement m_FK700111 = module.GetFieldElement("FK700111"); //external_submitting_provider_id
                CachedLookUps m_CachedLookUps = LORLANIX.DataAccess.Cache.LookUps.CachedLookUps.GetInstance();
                // The provider row is found through the cache by a record-id query built from
                // FK700111.
                RecordIdCachedQuery m_ProviderQuery = new CachedQueryFactory().CreateRecordIdQuery(m_FK700111);
                ICachedLookUpRow m_ProviderRow = m_CachedLookUps.FindByKey(m_ProviderQuery);
                // With no provider row the check returns early with neither a message nor a
                // not-applicable key.
                if (m_ProviderRow == null)
                    return;

                //If valid date for the provider found then compare it
                string m_ProviderValidToDateString = m_ProviderRow.ValidTo.ToString("yyyy-MM-dd");
                // The flattened date feeds only the IsDate guard below; DateDiffCompare receives
                // the yyyy-MM-dd text.
                string m_FormattedDate = cCommonMethods.FormatDateFlat(m_ProviderValidToDateString);

                if (cCommonMethods.IsDate(m_Code.ValidateValue) && cCommonMethods.IsDate(m_FormattedDate))
                {
                    // A negative comparison between the field's date and the provider's ValidTo
                    // date raises IRRS_0069. Any other result, or a failed IsDate test, falls
                    // through to not applicable.
                    if (cCommonMethods.DateDiffCompare(m_Code.ValidateValue, m_ProviderValidToDateString) < 0)
                    {
                        messages.Create("IRRS_0069", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private void Check_IRRS_0339(IMessages messages, IModule module, string fieldKey)
        {
            //IRRS_0339 no longer applicable for 24(P15, P16)
            return;
        }

        /// <summary>
        /// The key is masterKey joined straight to CIHI_ID with no underscore, unlike the other
        /// checks here. For example, masterKey "M_" with CIHI_ID "7" gives "M_7". The caller's
        /// masterKey also serves as the edit code.
        /// </summary>
        protected void Check_IRRS_0343(IMessages messages, IModule module, string fieldKey, string masterKey)
        {
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = masterKey + m_Code.FieldDetail.CIHI_ID;

            // Two conditions must both hold: the field was changed, and the first occurrence of
            // FK704505 has a SystemValue (not ValidateValue) equal to "335522". Otherwise the key
            // is marked not applicable.
            if (m_Code.IsChanged && module.GetFieldElement("FK704505", 1).SystemValue == "335522")
            {
                messages.Create(masterKey, m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private void Check_IRRS_0350(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            // The record type is derived from the module by GetIRRS_LTC_RecordType and decides
            // whether the field may hold a value.
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType m_RecordType = GetIRRS_LTC_RecordType.GetRecordType(module);
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0350" + "_" + m_Code.FieldDetail.CIHI_ID;
            // For record types accepted by Is_AT_ApplicableTo_DTReturn_DTFirst the field must be
            // blank. Any non-empty value raises IRRS_0350, while other types go straight to not
            // applicable.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_DTReturn_DTFirst(m_RecordType))
            {
                if (m_Code.ValidateValue.Length > 0)
                {
                    messages.Create("IRRS_0350", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        protected void Check_IRRS_0382(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_FK700302 = module.GetFieldElement("FK700302");
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0382" + "_" + m_Code.FieldDetail.CIHI_ID;
            // The display text combines the header with the CIHI_ID in parentheses and a trailing
            // space, for example "Header (ID) ".
            string m_DisplayText = m_Code.FieldDetail.CIHI_Header + " (" + m_Code.FieldDetail.CIHI_ID + ") ";
            string m_FK700302_ValidateValue = m_FK700302.ValidateValue;
            string m_Code_ValidateValue = m_Code.ValidateValue;

            // FK700302 must be non-empty and neither "1" nor "2", and the field's value must
            // contain it as a substring. For example, FK700302 "3" with a field value of "13"
            // raises IRRS_0382, while "45" does not.
            if (!string.IsNullOrEmpty(m_FK700302_ValidateValue)
                && m_FK700302_ValidateValue != "1"
                && m_FK700302_ValidateValue != "2"
                && !string.IsNullOrEmpty(m_Code_ValidateValue)
                && m_Code_ValidateValue.Contains(m_FK700302_ValidateValue))
            {
                // Both elements are attached, so the message points at this field and at FK700302.
                messages.Create("IRRS_0382", m_MessageKey, m_DisplayText, 0, m_Code, m_FK700302);
                return;
            }
            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private void Check_IRRS_0408(IMessages messages, IModule module, string fieldKey)
        {
            // Both the postal code field and the checked field must exist, or the check ends
            // without recording anything.
            if (!module.Fields.FieldExists("FK700752") || !module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_FK700752 = module.GetFieldElement("FK700752"); //client_postalcode
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0408" + "_" + m_Code.FieldDetail.CIHI_ID;
            string m_DisplayText = m_Code.FieldDetail.CIHI_Header + " (" + m_Code.FieldDetail.CIHI_ID + ")";
            string m_FK700752_ValidateValue = module.GetFieldElement("FK700752").ValidateValue;
            string m_Code_ValidateValue = module.GetFieldElement(fieldKey).ValidateValue;

            //Note: Here we don't check the length of the client_postalcode because only in certain cases quarter_code(fieldKey) validation is applicable to it.
            //E.g. when client_location_type = 6, client_postalcode length can be 1, 2 or 3 and the quarter_code(fieldKey) will be a valid value(not 88 or null)

            if (Validators.ContainsAlphanumericPostalCode(m_FK700752_ValidateValue, m_Code_ValidateValue))
            {
                // Both the checked field and FK700752 are attached to the message.
                messages.Create("IRRS_0408", m_MessageKey, m_DisplayText, 0, m_Code, m_FK700752);
                return;
            }
            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_RFP_ValidValues(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"LORLANIX_RFP" + "_" + m_Code.FieldDetail.CIHI_ID;
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType m_RecordType = GetIRRS_LTC_RecordType.GetRecordType(module);
            // Record types that Is_AT_ApplicableTo_DARegular_DTRegular accepts skip the value test
            // and are marked not applicable; all other types are checked.
            if (!IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_DARegular_DTRegular(m_RecordType))
            {
                // An empty value counts as valid, so a blank payment answer never raises
                // LORLANIX_RFP.
                bool m_IsValidValue = true;
                if (m_Code.ValidateValue.Length > 0)
                {
                    // First throws InvalidOperationException when no entry in RFP_PaymentSources
                    // has this FieldKey, so each field routed here needs an entry there.
                    IRRS_LTC_ResponsibilityForPaymentLookup.PaymentEntry m_Entry = IRRS_LTC_ResponsibilityForPaymentLookup.RFP_PaymentSources.First(e => e.FieldKey == fieldKey);
                    // The value must equal the entry's ValidateNoValue or ValidateYesValue
                    // exactly, as an ordinal string match.
                    m_IsValidValue = m_Code.ValidateValue == m_Entry.ValidateNoValue || m_Code.ValidateValue == m_Entry.ValidateYesValue;
                }
                if (!m_IsValidValue)
                {
                    messages.Create("LORLANIX_RFP", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                    return;
                }
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_2(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;
            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_1_2" + "_" + m_Code.FieldDetail.CIHI_ID;

            // The validator sees the raw string; empty values never reach it and pass.
            if (m_Code.ValidateValue.Length > 0 && !Validators.IRRS_0_1_2_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_1_2", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        /// <summary>
        /// Returns false only when the message is raised, and true otherwise, including when the
        /// field is absent. occurrence picks which repeated instance is read, but the key holds
        /// only the CIHI_ID, so every occurrence shares one key.
        /// </summary>
        protected static bool Check_ValidValue_0_thru_3(IMessages messages, IModule module, string fieldKey, int occurrence = 1)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return true;

            // Unlike most checks here, this one reads a chosen occurrence rather than the default
            // element.
            IFieldElement m_Code = module.GetFieldElement(fieldKey, occurrence);
            string m_MessageKey = @"IRRS_0_Thru_3" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_Thru_3_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_3", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return false;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
            return true;
        }

        private static void Check_ValidValue_0_thru_4(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_4" + "_" + m_Code.FieldDetail.CIHI_ID;

            // Empty values pass; only non-empty text that Zero_Thru_4_Validator rejects raises
            // IRRS_0_Thru_4.
            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_Thru_4_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_4", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_5(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_5" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_Thru_5_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_5", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_7(
        IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            // The edit code is spelled with lowercase "thru" here, and the message key carries the
            // same spelling.
            string m_MessageKey = @"IRRS_0_thru_7" + "_" + m_Code.FieldDetail.CIHI_ID;

            // The text is converted with ParseInteger, and the range validator receives the
            // resulting integer rather than the string.
            if (m_Code.ValidateValue.Length > 0 && !Validators.ValueBetween_0_and_7_Validator(cCommonMethods.ParseInteger(m_Code.ValidateValue)))
            {
                messages.Create("IRRS_0_thru_7", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_or_8(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_1_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            // Empty values pass. Only a non-empty value other than 0, 1 or 8 raises
            // IRRS_0_1_8.
            if (m_Code.ValidateValue.Length > 0 && m_Code.ValidateValue != "0" && m_Code.ValidateValue != "1" && m_Code.ValidateValue != "8")
            {
                messages.Create("IRRS_0_1_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_Zero_1_2_or_8(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_1_2_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            // Empty values pass; only non-empty text that Zero_1_2_or_8_Validator rejects raises
            // IRRS_0_1_2_8.
            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_1_2_or_8_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_1_2_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_2_3_or_8(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_3_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_One_Two_Three_or_Eight_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_3_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_2_3_4_or_8(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_4_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_One_Two_Three_Four_or_Eight_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_4_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_2_3_4_5_or_8(
        IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_5_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_thru_5_or_8_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_5_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_1_2_3_4_5_6_or_8(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            // This key also uses lowercase "thru", unlike IRRS_0_Thru_5_8 above.
            string m_MessageKey = @"IRRS_0_thru_6_8" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_thru_6_or_8_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_thru_6_8", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_9(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_9" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.Zero_0_thru_9_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_9", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_14(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_14" + "_" + m_Code.FieldDetail.CIHI_ID;

            // As with the 0 to 7 check, the string is parsed to an integer before the range test.
            if (m_Code.ValidateValue.Length > 0 && !Validators.ValueBetween_0_and_14_Validator(cCommonMethods.ParseInteger(m_Code.ValidateValue)))
            {
                messages.Create("IRRS_0_Thru_14", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_15(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_15" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.ValueBetween_0_and_15_Validator(cCommonMethods.ParseInteger(m_Code.ValidateValue)))
            {
                messages.Create("IRRS_0_Thru_15", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_99(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_99" + "_" + m_Code.FieldDetail.CIHI_ID;

            // The range test again works on the parsed integer, not the string.
            if (m_Code.ValidateValue.Length > 0 && !Validators.ValueBetween_0_and_99_Validator(cCommonMethods.ParseInteger(m_Code.ValidateValue)))
            {
                messages.Create("IRRS_0_Thru_99", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_0_thru_9999(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_0_Thru_9999" + "_" + m_Code.FieldDetail.CIHI_ID;

            // The value is parsed first, and the check raises IRRS_0_Thru_9999 only when the
            // validator rejects the result.
            if (m_Code.ValidateValue.Length > 0 && !Validators.ValueBetween_0_and_9999_Validator(cCommonMethods.ParseInteger(m_Code.ValidateValue)))
            {
                messages.Create("IRRS_0_Thru_9999", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        private static void Check_ValidValue_1_2(IMessages messages, IModule module, string fieldKey)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return;

            IFieldElement m_Code = module.GetFieldElement(fieldKey);
            string m_MessageKey = @"IRRS_1_2" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.One_or_Two_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_1_2", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
        }

        /// <summary>
        /// This mirrors Check_ValidValue_0_thru_3: it returns false only on a raised message, and
        /// one key serves every occurrence.
        /// </summary>
        private static bool Check_ValidValue_1_thru_3(IMessages messages, IModule module, string fieldKey, int occurrence = 1)
        {
            if (!module.Fields.FieldExists(fieldKey))
                return true;

            IFieldElement m_Code = module.GetFieldElement(fieldKey, occurrence);
            string m_MessageKey = @"IRRS_1_Thru_3" + "_" + m_Code.FieldDetail.CIHI_ID;

            if (m_Code.ValidateValue.Length > 0 && !Validators.One_Thru_3_Validator(m_Code.ValidateValue))
            {
                messages.Create("IRRS_1_Thru_3", m_MessageKey, m_Code.FieldDetail.CIHI_Header, 0, m_Code);
                return false;
            }

            messages.AddNotApplicableMessageKey(m_MessageKey);
            return true;
        }

        private bool CheckIsValidICD10_DiagnosisCode(
            IMessages messages,
            string msgKey,
            IFieldElement fieldElement
        )
        {
            // The field's ValidateValue is the code searched for in the ICD-10 diagnosis lookup.
            string m_Code = fieldElement.ValidateValue;
            // query to  check if the code exists in the lookup table.
            string strCode = (from row in CachedLookUps.GetInstance().LookUpICDDiagnosis10Table.Rows.WhereEquals(r => r.ValidateCode, m_Code)
                              where (!string.IsNullOrWhiteSpace(row.ValidTo.ToString()))
                              select row.ValidateCode).FirstOrDefault();
            // An empty value never raises, even though the lookup finds nothing for it. A
            // non-empty code with no matching row raises msgKey and returns false.
            if (m_Code.Length > 0 && strCode == null)
            {
                // msgKey serves as both the edit code and the message key, with an empty header.
                // Unlike the other checks, the key carries no CIHI_ID suffix.
                messages.Create(msgKey, msgKey, "", 0, fieldElement);
                return false;
            }
            messages.AddNotApplicableMessageKey(msgKey);
            return true;
        }

        #endregion LORLANIX Standard Edits

        #region IRRS Specific Edits

        public override void SubmitFirstAssessmentEncounterID(IMessages messages, IModule module)
        {
            // The 2024 override returns at once, so this edit records neither a message nor a
            // not-applicable key.
            return;
        }

        public override void DischargeFirstAssessmentLink(IMessages messages, IModule module)
        {
            // Only IRRS modules are checked; other module types return without recording anything.
            if (module.ModuleElement.ModuleType != eModuleType.IRRS)
                return;

            IFieldElement m_DischargeReasonCode = module.GetFieldElement("FK700110");

            // Only discharge reason "5" in FK700110 continues. Any other value, including an empty
            // one, returns without a not-applicable key.
            if (m_DischargeReasonCode.ValidateValue != @"5")
                return;

            // FK700103's SystemValue is parsed as a long so that it can be compared with this
            // record's own RecordKey.
            long m_FK700103 = cCommonMethods.ParseLong(module.GetFieldElement("FK700103").SystemValue);

            // A DFirst record must point to itself. For example, FK700103 of 120 with RecordKey
            // 121 raises IRRS_AssessLink_DA_FR, while 121 with 121 is marked not applicable. Other
            // record types are also marked not applicable.
            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DFirst && m_FK700103 != module.ModuleDataAccess.RecordKey)
            {
                IFieldElement m_DA_FirstAssessment_Link = module.GetFieldElement("FK700114");
                // This Create overload takes only the edit code and the elements, and attaches the
                // message to the link field FK700114.
                messages.Create("IRRS_AssessLink_DA_FR", new IFieldElement[] { m_DA_FirstAssessment_Link });
                return;
            }
            messages.AddNotApplicableMessageKey("IRRS_AssessLink_DA_FR");
        }

        public override void DischargeRegularAssessmentLink(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS)
                return;

            IFieldElement m_DischargeReasonCode = module.GetFieldElement("FK700110");

            if (m_DischargeReasonCode.ValidateValue != @"5")
                return;

            // The first-assessment record id is looked up from FK700103, and 0 is treated as no
            // first assessment found.
            long m_FirstAssessmentRecordID = cIRRS_DataAccessMethods.GetFirstAssessmentRecordID(cCommonMethods.ParseLong(module.GetFieldElement("FK700103").SystemValue));
            // A DRegular record with no first assessment found raises IRRS_AssessLink_DA_RG on
            // FK700114; any other case is marked not applicable.
            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DRegular && m_FirstAssessmentRecordID == 0)
            {
                IFieldElement m_DA_RegularAssessment_Link = module.GetFieldElement("FK700114");
                messages.Create("IRRS_AssessLink_DA_RG", new IFieldElement[] { m_DA_RegularAssessment_Link });
                return;
            }
            messages.AddNotApplicableMessageKey("IRRS_AssessLink_DA_RG");
        }

        public override void DischargeReturnAssessmentLink(IMessages messages, IModule module)
        {
            if (module.ModuleElement.ModuleType != eModuleType.IRRS)
                return;

            IFieldElement m_DischargeReasonCode = module.GetFieldElement("FK700110");

            if (m_DischargeReasonCode.ValidateValue != @"5")
                return;

            long m_FK700103 = cCommonMethods.ParseLong(module.GetFieldElement("FK700103").SystemValue);
            // FK700405's SystemValue is passed with FK700103 to the data-access lookup of the
            // related discharge tracking record.
            string m_SubmittingProviderInstitutionIDNum = module.GetFieldElement("FK700405").SystemValue;
            //Get RecordID of related DischargeTracking Assessment
            long m_RelatedRecordID = cIRRS_DataAccessMethods.GetDisch_TrackAssessmentRecordID(m_FK700103, m_SubmittingProviderInstitutionIDNum);
            // A DReturn record whose related discharge tracking lookup returns 0 raises
            // IRRS_AssessLink_DA_RT on FK700114. Other record types, or a found record, are marked
            // not applicable.
            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DReturn && m_RelatedRecordID == 0)
            {
                IFieldElement m_DA_DT_Assessment_Link = module.GetFieldElement("FK700114");
                messages.Create("IRRS_AssessLink_DA_RT", new IFieldElement[] { m_DA_DT_Assessment_Link });
                return;
            }
            messages.AddNotApplicableMessageKey("IRRS_AssessLink_DA_RT");
        }
        #endregion IRRS Specific Edits
    }
}
