/*
 * Runs edit checks on one VALREFEN module and reports each result through IMessages. Every check
 * reads field values from the IModule by key. It then either raises a message with Create or marks
 * its message key not applicable. Facility, module-type and age gates return early without
 * touching any key. The walk/wheelchair check is the most involved. It fetches an earlier
 * admission or discharge walk-mode record through cVALREFEN_DataAccessMethods, resolves it to a
 * code through the shared CachedLookUps instance, and compares that code with the current device
 * field. The rest are single-field value, range, age or per-province health card format checks,
 * plus builders that return fixed, ordered groups of fields.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules.VALREFEN;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Class VALREFEN_EditMethods2019
    /// 
    /// </summary>
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        /// <summary>
        /// Checks the assistive-device field FK101832 against the walk mode recorded earlier for
        /// the same record. Facility "DA" compares against the admission value. Facility "FA"
        /// compares against the discharge value first and falls back to the admission value. At
        /// most one error key is raised; every other key this rule owns is marked not applicable.
        /// </summary>
        private void Check_WalkWheelchairMode52A(IMessages messages, IModule module)
        {
            // Only facilities "DA" and "FA" are checked. For any other facility the method returns
            // before any message key is raised or marked not applicable.
            string Rfacility = module.ModuleElement.RecordElement[eRecordSettingKey.RecordFacility];
            if (Rfacility != "DA" && Rfacility != "FA")
            {
                return;
            }

            // Interim and post modules are skipped in the same way, with no message keys touched.
            eModuleID ModType = module.ModuleElement.ModuleID;
            if (IsInterim(ModType) || IsPost(ModType))
            {
                return;
            }

            // Date of birth (FK100208) and FK100908 are passed as raw strings to
            // IsAgeGreaterThan13. When it returns false, the method leaves with no keys touched.
            string dob = module.GetFieldElement("FK100208", 1).ValidateValue;
            string de = module.GetFieldElement("FK100908", 1).ValidateValue;

            if (!IsAgeGreaterThan13(dob, de))
            {
                return;
            }

            // The record id from FK100006 is the key used to fetch the earlier admission or rehab
            // value for "WalkMode" in "VALREFEN_Activity".
            long recID = cCommonMethods.ParseLong(module.GetFieldElement("FK100006", 1).ValidateValue);
            // The returned string is matched against RecordId.ToString() of lookup rows below, so
            // it has to be in the same text form as a row id.
            string admOrRehab = cVALREFEN_DataAccessMethods.CheckRehabAdmitValue("WalkMode", "VALREFEN_Activity", recID);

            // This field is both the value under test and the field attached to any message
            // created at the end.
            IFieldElement activityAssistDevice = module.GetFieldElement("FK101832", 1);

            bool isError = false;
            bool appearsOnAdmit = false;
            // "52A_00220X" is the default key. It only changes when a branch finds an error, so on
            // the no-error path it is still this value at the end.
            string msgkey = "52A_00220X";
            CachedLookUps cache = CachedLookUps.GetInstance();

            // Takes the ValidateCode of the first lookup row whose RecordId text equals admOrRehab
            // and whose ValidTo text is not blank. FirstOrDefault yields null when no row matches.
            var inAdmit = cache.MainLookUpTable.Rows.WhereEquals(r => r.RecordId.ToString(), admOrRehab)
                .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                .Select(r => r.ValidateCode).FirstOrDefault();
            // A null code becomes "", so the comparisons below fail instead of throwing. The FA
            // branch's blank-discharge tests also rely on inAdmit being "" rather than null.
            inAdmit = string.IsNullOrEmpty(inAdmit) ? "" : inAdmit;

            // For "DA", the admission comparison only applies when appearsOnAdmit is set.
            if (Rfacility == "DA")
            {
                string ICUAdmit = module.GetFieldElement("FK100915", 1).ValidateValue;
                // appearsOnAdmit is set when FK100915 is "1" or "2", or when the device field
                // holds any value. With an empty device field and FK100915 outside "1"/"2", no
                // comparison is made.
                if (ICUAdmit == "1" || ICUAdmit == "2" || activityAssistDevice.ValidateValue.Length > 0)
                {
                    appearsOnAdmit = true;
                }
                if (appearsOnAdmit)
                {
                    // Admission code "1" requires device "1", code "2" requires "2", and code "3"
                    // accepts either "1" or "2". Example: FK100915 "1", inAdmit "3", device ""
                    // fails the third test and raises "002200_3". Any other admission code raises
                    // nothing.
                    if (inAdmit == "1" && activityAssistDevice.ValidateValue != "1")
                    {
                        msgkey = "002200_1";
                        isError = true;
                    }
                    else if (inAdmit == "2" && activityAssistDevice.ValidateValue != "2")
                    {
                        msgkey = "002200_2";
                        isError = true;
                    }
                    else if (inAdmit == "3" && activityAssistDevice.ValidateValue != "1" && activityAssistDevice.ValidateValue != "2")
                    {
                        msgkey = "002200_3";
                        isError = true;
                    }
                }
            }

            if (Rfacility == "FA")
            {
                // For "FA", the discharge-side walk-mode record is fetched for the same record id
                // and resolved to a code exactly as the admission code was above.
                string rehabDisch = cVALREFEN_DataAccessMethods.CheckRehabDischValue("WalkMode", "VALREFEN_Activity", recID);
                string inDisch = cache.MainLookUpTable.Rows.WhereEquals(r => r.RecordId.ToString(), rehabDisch)
                    .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                    .Select(r => r.ValidateCode).FirstOrDefault();

                // An unmatched discharge code becomes "". That blank is what switches the checks
                // below to the admission code.
                inDisch = string.IsNullOrEmpty(inDisch) ? "" : inDisch;

                // The discharge code takes precedence. The admission-based tests only run when
                // inDisch is "". Example: inDisch "", inAdmit "2", device "1" skips the first
                // three tests and raises "52A_002200_Blank_2". A non-blank inDisch other than "1"
                // or "2" matches no branch, so no error is raised.
                if (inDisch == "1" && activityAssistDevice.ValidateValue != "1")
                {
                    msgkey = "002201_1";
                    isError = true;
                }
                else if (inDisch == "2" && activityAssistDevice.ValidateValue != "2")
                {
                    msgkey = "002201_2";
                    isError = true;
                }
                else if (inDisch == "" && inAdmit == "1" && activityAssistDevice.ValidateValue != "1")
                {
                    msgkey = "002202_1";
                    isError = true;
                }
                else if (inDisch == "" && inAdmit == "2" && activityAssistDevice.ValidateValue != "2")
                {
                    msgkey = "52A_002200_Blank_2";
                    isError = true;
                }
                else if (inDisch == "" && inAdmit == "3" && activityAssistDevice.ValidateValue != "1" && activityAssistDevice.ValidateValue != "2")
                {
                    msgkey = "52A_002200_Blank_3";
                    isError = true;
                }
            }
            // On error, every key the rule owns is first marked not applicable, then the chosen
            // key is created. The result is that only that one key is reported as raised.
            if (isError)
            {
                ClearMessages_WalkWheelchairMode52A(messages);
                messages.Create(msgkey, msgkey, "", 0, activityAssistDevice);
                return;
            }
            else if (msgkey == "52A_00220X")
            {
                ClearMessages_WalkWheelchairMode52A(messages);
            }
            // Reached only when no error was raised. It additionally marks the default key
            // "52A_00220X" not applicable.
            messages.AddNotApplicableMessageKey(msgkey);
        }

        /// <summary>
        /// Marks each message key that Check_WalkWheelchairMode52A can raise as not applicable. It
        /// is called before a new key is created and on the no-error path.
        /// </summary>
        private static void ClearMessages_WalkWheelchairMode52A(IMessages messages)
        {
            messages.AddNotApplicableMessageKey("002200_1");
            messages.AddNotApplicableMessageKey("002200_2");
            messages.AddNotApplicableMessageKey("002200_3");
            messages.AddNotApplicableMessageKey("002201_1");
            messages.AddNotApplicableMessageKey("002201_2");
            messages.AddNotApplicableMessageKey("002200_1");
            messages.AddNotApplicableMessageKey("002200_2");
            messages.AddNotApplicableMessageKey("002202_1");
            messages.AddNotApplicableMessageKey("52A_002200_Blank_2");
            messages.AddNotApplicableMessageKey("52A_002200_Blank_3");
        }

        /// <summary>
        /// Raises "VALREFEN_2_3_4_5" under msgKey when a non-empty value fails IsValidValue_2_3_4_5. A
        /// valid or empty value marks msgKey not applicable, so a blank field is never an error
        /// here.
        /// </summary>
        private void CheckRecordedValueIsValidValue_2_3_4_5_000020(IMessages messages, IModule module, string msgKey, IFieldElement fieldElement)
        {
            string value = fieldElement.ValidateValue;
            if (value.Length > 0)
            {
                // IsValidValue_2_3_4_5 alone decides validity. The raised message carries the
                // field's UserHeader as its text.
                if (!IsValidValue_2_3_4_5(value))
                {
                    messages.Create("VALREFEN_2_3_4_5", msgKey, fieldElement.FieldDetail.UserHeader, 0, fieldElement);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(msgKey);
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        /// <summary>
        /// Raises "VALREFEN_1_THRU_5_8" under msgKey when a non-empty value fails
        /// IsValidValue_1_thru_5_or_8. An empty or valid value marks the key not applicable.
        /// </summary>
        private void CheckIsValidValue_1_thru_5_Or_8(IMessages messages, string msgKey, IFieldElement field)
        {
            string value = field.ValidateValue;
            if (value.Length > 0)
            {
                // The message text is the field's UserHeader, so the field is named in the raised
                // message.
                if (!IsValidValue_1_thru_5_or_8(value))
                {
                    messages.Create("VALREFEN_1_THRU_5_8", msgKey, field.FieldDetail.UserHeader, 0, field);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(msgKey);
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        /// <summary>
        /// Applies an all-or-none rule to the six fields returned by GetCognitiveItems64_thru_69.
        /// When IsAgeGreaterThan13 is false, the rule does not apply and "001620" is marked not
        /// applicable.
        /// </summary>
        private void CheckCognitiveItems_001620(IMessages messages, IModule module)
        {
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208", 1);
            IFieldElement dischargeDate = module.GetFieldElement("FK100908", 1);
            string dob = dateOfBirth.ValidateValue;
            string de = dischargeDate.ValidateValue;
            List<IFieldElement> list = GetCognitiveItems64_thru_69(module);
            int count = 0;
            if (IsAgeGreaterThan13(dob, de))
            {
                // Counts fields with any value. A whitespace value counts as filled because only
                // Length is tested.
                foreach (IFieldElement fieldElement in list)
                {
                    if (fieldElement.ValidateValue.Length > 0)
                    {
                        count++;
                    }
                }
                // The error fires only for a partial set. Example: 3 of 6 filled gives count 3,
                // which is greater than 0 and not 6, so "001620" is raised naming all six fields.
                // Counts of 0 or 6 mark the key not applicable.
                if (count > 0 && count != list.Count)
                {
                    messages.Create("001620", list.ToArray());
                }
                else
                {
                    messages.AddNotApplicableMessageKey("001620");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("001620");
            }
        }

        /// <summary>
        /// Flags a filled cognitive field when IsAgeGreaterThan13 returns false for the birth and
        /// FK100908 dates. Used as the counterpart to the age-gated group rule above.
        /// </summary>
        private void CheckCognitiveItem_001052(IMessages messages, IModule module, string msgKey, IFieldElement fieldElement)
        {
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208", 1);
            IFieldElement dischargeDate = module.GetFieldElement("FK100908", 1);
            string dob = dateOfBirth.ValidateValue;
            string de = dischargeDate.ValidateValue;
            if (fieldElement.ValidateValue.Length > 0 && !IsAgeGreaterThan13(dob, de))
            {
                // The message text is the field's UserHeader followed by ". ". The date-of-birth
                // and FK100908 fields are attached along with the flagged field.
                messages.Create("001052", msgKey, fieldElement.FieldDetail.UserHeader + ". ", 0, fieldElement, dateOfBirth, dischargeDate);
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        /// <summary>
        /// Value check for one field of the 75a to 75k range, run only for facility "FA". For any
        /// other facility it returns without raising or clearing msgKey.
        /// </summary>
        private void CheckReintegrationNormalLiving_75a_75k_000020(IMessages messages, IModule module, string msgKey, IFieldElement fieldElement)
        {
            string rFacility = module.ModuleElement.RecordElement[eRecordSettingKey.RecordFacility];
            if (rFacility != "FA")
            {
                return;
            }

            string value = fieldElement.ValidateValue;
            // An empty field is accepted and marks msgKey not applicable. A non-empty value must
            // pass IsValidValue_0_1_2_Or_8, otherwise "VALREFEN_0_1_2_8" is raised under msgKey.
            if (value.Length > 0)
            {
                if (!IsValidValue_0_1_2_Or_8(value))
                {
                    messages.Create("VALREFEN_0_1_2_8", msgKey, fieldElement.FieldDetail.UserHeader, 0, fieldElement);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(msgKey);
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        /// <summary>
        /// Age check for the same 75a to 75k fields, again limited to facility "FA" with an early
        /// return for others. It raises "001589" when the field has a value and IsAgeGreaterThan13
        /// is false.
        /// </summary>
        private void CheckReintegrationNormalLiving_75a_75k_001589(IMessages messages, IModule module, string msgKey, IFieldElement fieldElement)
        {
            string rFacility = module.ModuleElement.RecordElement[eRecordSettingKey.RecordFacility];
            if (rFacility != "FA")
            {
                return;
            }

            IFieldElement dateOfBirth = module.GetFieldElement("FK100208", 1);
            IFieldElement dischargeDate = module.GetFieldElement("FK100908", 1);
            string dob = dateOfBirth.ValidateValue;
            string de = dischargeDate.ValidateValue;
            string value = fieldElement.ValidateValue;
            if (!IsAgeGreaterThan13(dob, de) && value.Length > 0)
            {
                // Unlike the 001052 check, only the flagged field is attached to the message, not
                // the date fields.
                messages.Create("001589", msgKey, fieldElement.FieldDetail.UserHeader + ". ", 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }


        /// <summary>
        /// Range check on a therapy-time field, run only for facility "DA". Other facilities return
        /// without touching msgKey.
        /// </summary>
        private static void CheckRehabilitationTime_91_000020(IMessages messages, IModule module, string msgKey, IFieldElement therapyTime)
        {
            string rFacility = module.ModuleElement.RecordElement[eRecordSettingKey.RecordFacility];
            if (rFacility != "DA")
            {
                return;
            }
           
            // value stays 0 unless the text passes IsNumber, so ParseInteger is only called on
            // numeric text.
            int value = 0;
            string therapStr = therapyTime.ValidateValue;
            if (cCommonMethods.IsNumber(therapStr))
            {
                value = cCommonMethods.ParseInteger(therapStr);
            }
            if (therapStr.Length > 0)
            {
                // A non-empty value fails when it is not numeric or falls outside 0 to 99999
                // inclusive. Example: "100000" parses to 100000 and fails, while "abc" fails on
                // IsNumber, leaving value at 0. An empty field marks msgKey not applicable.
                if (!cCommonMethods.IsNumber(therapStr) || (value < 0 || value > 99999))
                {
                    messages.Create("91_000020", msgKey, therapyTime.FieldDetail.UserHeader, 0, therapyTime);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(msgKey);
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey(msgKey);
            }
        }

        /// <summary>
        /// Health card check for province "NL". Like every CheckHealthCardNumber_5_000400_* method
        /// here, it only acts when FK100110 is non-empty and the FK100112 value, upper-cased,
        /// equals the province code, so "nl" also matches. The province format test runs only after
        /// IsValid_000400 rejects the number. A number is therefore reported only when both tests
        /// fail.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_NL(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "NL")
            {
                if (!IsValid_000400(number))
                {
                    // "NL" format: exactly 12 characters, counting untrimmed length, and numeric.
                    // Example: an 11-digit number that IsValid_000400 also rejects raises "000400"
                    // under "5_000400_NL", naming both the number and province fields.
                    if (number.Length != 12 || !cCommonMethods.IsNumber(number))
                    {
                        messages.Create("000400", "5_000400_NL", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_NL");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_NL");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_NL");
            }
        }

        /// <summary>
        /// Health card check for province "PE", following the same gate, fallback and message
        /// pattern as the "NL" check.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_PE(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "PE")
            {
                if (!IsValid_000400(number))
                {
                    // "PE" format: the trimmed number must be 8 characters and numeric, so
                    // surrounding spaces do not cause a failure.
                    if (number.Trim().Length != 8 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_PE", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_PE");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_PE");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_PE");
            }
        }

        /// <summary>
        /// Health card check for province "NS" with the shared pattern. The trimmed number must be
        /// 10 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_NS(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "NS")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 10 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_NS", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_NS");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_NS");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_NS");
            }
        }

        /// <summary>
        /// Health card check for province "NB" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_NB(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "NB")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_NB", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_NB");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_NB");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_NB");
            }
        }

        /// <summary>
        /// Health card check for province "QC" with the shared pattern. This format mixes letters
        /// and digits.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_QC(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;


            if (number.Length > 0 && prov.ToUpper() == "QC")
            {
                if (!IsValid_000400(number))
                {
                    // "QC" format: untrimmed length 12, cCommonMethods.SubString(number, 0, 4)
                    // must pass IsAlpha, and cCommonMethods.SubString(number, 4, 8) must pass
                    // IsNumber. Failing any one raises the message.
                    if (number.Length != 12
                        || !cCommonMethods.IsAlpha(cCommonMethods.SubString(number, 0, 4))
                        || !cCommonMethods.IsNumber(cCommonMethods.SubString(number, 4, 8)))
                    {
                        messages.Create("000400", "5_000400_QC", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_QC");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_QC");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_QC");
            }
        }

        /// <summary>
        /// Health card check for province "ON". The IsValid_000400 test and the format test are
        /// folded into one condition instead of nested ifs.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_ON(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "ON")
            {
                // Because && binds tighter than ||, the inner part reads as "(trimmed length is
                // neither 10 nor 12) or not numeric". The message is raised only when
                // IsValid_000400 also fails. Example: a trimmed 11-digit number fails the length
                // test.
                if (!IsValid_000400(number) && (number.Trim().Length != 10 && number.Trim().Length != 12 || !cCommonMethods.IsNumber(number.Trim())))
                {
                    messages.Create("000400", "5_000400_ON", "", 0, healthCardNumber, healthCardProv);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_ON");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_ON");
            }
        }

        /// <summary>
        /// Health card check for province "MB" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_MB(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "MB")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_MB", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_MB");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_MB");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_MB");
            }
        }

        /// <summary>
        /// Health card check for province "SK" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_SK(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "SK")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_SK", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_SK");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_SK");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_SK");
            }
        }
        /// <summary>
        /// Health card check for province "AB" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_AB(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "AB")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_AB", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_AB");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_AB");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_AB");
            }
        }

        /// <summary>
        /// Health card check for province "BC" with the shared pattern. The trimmed number must be
        /// 10 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_BC(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "BC")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 10 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_BC", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_BC");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_BC");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_BC");
            }
        }

        /// <summary>
        /// Health card check for province "NT" with the shared pattern. The number is one letter
        /// followed by digits.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_NT(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;


            if (number.Length > 0 && prov.ToUpper() == "NT")
            {
                if (!IsValid_000400(number))
                {
                    // "NT" format: trimmed length 8, the first character of the untrimmed number
                    // must pass IsAlpha, and cCommonMethods.SubString(number, 1, 7) must pass
                    // IsNumber. number.Length > 0 holds here, so Substring(0, 1) always has a
                    // character to take.
                    if (number.Trim().Length != 8
                        || !cCommonMethods.IsAlpha(number.Substring(0, 1))
                        || !cCommonMethods.IsNumber(cCommonMethods.SubString(number, 1, 7)))
                    {
                        messages.Create("000400", "5_000400_NT", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_NT");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_NT");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_NT");
            }
        }

        /// <summary>
        /// Health card check for province "YT" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_YT(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "YT")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_YT", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_YT");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_YT");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_YT");
            }
        }

        /// <summary>
        /// Health card check for province "NU" with the shared pattern. The trimmed number must be
        /// 9 numeric characters.
        /// </summary>
        private void CheckHealthCardNumber_5_000400_NU(IMessages messages, IModule module)
        {
            IFieldElement healthCardNumber = module.GetFieldElement("FK100110", 1);
            IFieldElement healthCardProv = module.GetFieldElement("FK100112", 1);

            string number = healthCardNumber.ValidateValue;
            string prov = healthCardProv.ValidateValue;

            if (number.Length > 0 && prov.ToUpper() == "NU")
            {
                if (!IsValid_000400(number))
                {
                    if (number.Trim().Length != 9 || !cCommonMethods.IsNumber(number.Trim()))
                    {
                        messages.Create("000400", "5_000400_NU", "", 0, healthCardNumber, healthCardProv);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("5_000400_NU");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("5_000400_NU");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("5_000400_NU");
            }
        }
        /// <summary>
        /// Returns the seven fields FK100311 to FK100317, in key order, with capacity matching the
        /// count. Callers that index into the list depend on this order.
        /// </summary>
        private List<IFieldElement> GetPreHospitalLivingArrangementsList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(7);

            fields.Add(module.GetFieldElement("FK100311", 1));
            fields.Add(module.GetFieldElement("FK100312", 1));
            fields.Add(module.GetFieldElement("FK100313", 1));
            fields.Add(module.GetFieldElement("FK100314", 1));
            fields.Add(module.GetFieldElement("FK100315", 1));
            fields.Add(module.GetFieldElement("FK100316", 1));
            fields.Add(module.GetFieldElement("FK100317", 1));

            return fields;
        }

        /// <summary>
        /// Returns the nine fields FK100411 to FK100419, in key order.
        /// </summary>
        private List<IFieldElement> GetPostHospitalLivingArrangementsList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(9);

            fields.Add(module.GetFieldElement("FK100411", 1));
            fields.Add(module.GetFieldElement("FK100412", 1));
            fields.Add(module.GetFieldElement("FK100413", 1));
            fields.Add(module.GetFieldElement("FK100414", 1));
            fields.Add(module.GetFieldElement("FK100415", 1));
            fields.Add(module.GetFieldElement("FK100416", 1));
            fields.Add(module.GetFieldElement("FK100417", 1));
            fields.Add(module.GetFieldElement("FK100418", 1));
            fields.Add(module.GetFieldElement("FK100419", 1));

            return fields;
        }

        /// <summary>
        /// Returns the seven fields FK100511 to FK100517, in key order.
        /// </summary>
        private List<IFieldElement> GetFollowUpHospitalLivingArrangementsList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(7);

            fields.Add(module.GetFieldElement("FK100511", 1));
            fields.Add(module.GetFieldElement("FK100512", 1));
            fields.Add(module.GetFieldElement("FK100513", 1));
            fields.Add(module.GetFieldElement("FK100514", 1));
            fields.Add(module.GetFieldElement("FK100515", 1));
            fields.Add(module.GetFieldElement("FK100516", 1));
            fields.Add(module.GetFieldElement("FK100517", 1));

            return fields;
        }

        /// <summary>
        /// Returns the thirteen fields FK100611 to FK100623, in key order.
        /// </summary>
        private List<IFieldElement> GetPreHospitalVocationalStatusList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(13);

            fields.Add(module.GetFieldElement("FK100611", 1));
            fields.Add(module.GetFieldElement("FK100612", 1));
            fields.Add(module.GetFieldElement("FK100613", 1));
            fields.Add(module.GetFieldElement("FK100614", 1));
            fields.Add(module.GetFieldElement("FK100615", 1));
            fields.Add(module.GetFieldElement("FK100616", 1));
            fields.Add(module.GetFieldElement("FK100617", 1));
            fields.Add(module.GetFieldElement("FK100618", 1));
            fields.Add(module.GetFieldElement("FK100619", 1));
            fields.Add(module.GetFieldElement("FK100620", 1));
            fields.Add(module.GetFieldElement("FK100621", 1));
            fields.Add(module.GetFieldElement("FK100622", 1));
            fields.Add(module.GetFieldElement("FK100623", 1));

            return fields;
        }

        /// <summary>
        /// Returns the thirteen fields FK100711 to FK100723, in key order.
        /// </summary>
        private List<IFieldElement> GetPostDischargeHospitalVocationalStatusList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(13);

            fields.Add(module.GetFieldElement("FK100711", 1));
            fields.Add(module.GetFieldElement("FK100712", 1));
            fields.Add(module.GetFieldElement("FK100713", 1));
            fields.Add(module.GetFieldElement("FK100714", 1));
            fields.Add(module.GetFieldElement("FK100715", 1));
            fields.Add(module.GetFieldElement("FK100716", 1));
            fields.Add(module.GetFieldElement("FK100717", 1));
            fields.Add(module.GetFieldElement("FK100718", 1));
            fields.Add(module.GetFieldElement("FK100719", 1));
            fields.Add(module.GetFieldElement("FK100720", 1));
            fields.Add(module.GetFieldElement("FK100721", 1));
            fields.Add(module.GetFieldElement("FK100722", 1));
            fields.Add(module.GetFieldElement("FK100723", 1));

            return fields;
        }

        /// <summary>
        /// Returns the thirteen fields FK100811 to FK100823, in key order.
        /// </summary>
        private List<IFieldElement> GetFollowUpHospitalVocationalStatusList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(13);

            fields.Add(module.GetFieldElement("FK100811", 1));
            fields.Add(module.GetFieldElement("FK100812", 1));
            fields.Add(module.GetFieldElement("FK100813", 1));
            fields.Add(module.GetFieldElement("FK100814", 1));
            fields.Add(module.GetFieldElement("FK100815", 1));
            fields.Add(module.GetFieldElement("FK100816", 1));
            fields.Add(module.GetFieldElement("FK100817", 1));
            fields.Add(module.GetFieldElement("FK100818", 1));
            fields.Add(module.GetFieldElement("FK100819", 1));
            fields.Add(module.GetFieldElement("FK100820", 1));
            fields.Add(module.GetFieldElement("FK100821", 1));
            fields.Add(module.GetFieldElement("FK100822", 1));
            fields.Add(module.GetFieldElement("FK100823", 1));

            return fields;
        }

        /// <summary>
        /// Returns the ten fields FK101021 to FK101030, in key order.
        /// </summary>
        private List<IFieldElement> GetResponsibilityForPaymentList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(10);

            fields.Add(module.GetFieldElement("FK101021", 1));
            fields.Add(module.GetFieldElement("FK101022", 1));
            fields.Add(module.GetFieldElement("FK101023", 1));
            fields.Add(module.GetFieldElement("FK101024", 1));
            fields.Add(module.GetFieldElement("FK101025", 1));
            fields.Add(module.GetFieldElement("FK101026", 1));
            fields.Add(module.GetFieldElement("FK101027", 1));
            fields.Add(module.GetFieldElement("FK101028", 1));
            fields.Add(module.GetFieldElement("FK101029", 1));
            fields.Add(module.GetFieldElement("FK101030", 1));

            return fields;
        }

        /// <summary>
        /// Returns 21 fields in a fixed order that is not strictly by key. FK101832 comes before
        /// FK101831, FK101837 before FK101836, and FK101839 before FK101838, so positions must not
        /// be inferred from key numbers. FK101832 is also the device field tested by the
        /// walk/wheelchair check.
        /// </summary>
        private List<IFieldElement> GetFIM_InstrumentsList(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(21);
            fields.Add(module.GetFieldElement("FK101811", 1));
            fields.Add(module.GetFieldElement("FK101812", 1));
            fields.Add(module.GetFieldElement("FK101813", 1));
            fields.Add(module.GetFieldElement("FK101814", 1));
            fields.Add(module.GetFieldElement("FK101815", 1));
            fields.Add(module.GetFieldElement("FK101816", 1));
            fields.Add(module.GetFieldElement("FK101821", 1));
            fields.Add(module.GetFieldElement("FK101822", 1));
            fields.Add(module.GetFieldElement("FK101826", 1));
            fields.Add(module.GetFieldElement("FK101827", 1));
            fields.Add(module.GetFieldElement("FK101828", 1));
            fields.Add(module.GetFieldElement("FK101832", 1));
            fields.Add(module.GetFieldElement("FK101831", 1));
            fields.Add(module.GetFieldElement("FK101833", 1));
            fields.Add(module.GetFieldElement("FK101837", 1));
            fields.Add(module.GetFieldElement("FK101836", 1));
            fields.Add(module.GetFieldElement("FK101839", 1));
            fields.Add(module.GetFieldElement("FK101838", 1));
            fields.Add(module.GetFieldElement("FK101841", 1));
            fields.Add(module.GetFieldElement("FK101842", 1));
            fields.Add(module.GetFieldElement("FK101843", 1));
            return fields;
        }

        /// <summary>
        /// Returns the six fields FK101856 to FK101861. CheckCognitiveItems_001620 counts how many
        /// are filled and compares that count with list.Count, so adding or removing an entry
        /// changes what counts as a complete set.
        /// </summary>
        private List<IFieldElement> GetCognitiveItems64_thru_69(IModule module)
        {
            List<IFieldElement> fields = new List<IFieldElement>(6);
            fields.Add(module.GetFieldElement("FK101856", 1));
            fields.Add(module.GetFieldElement("FK101857", 1));
            fields.Add(module.GetFieldElement("FK101858", 1));
            fields.Add(module.GetFieldElement("FK101859", 1));
            fields.Add(module.GetFieldElement("FK101860", 1));
            fields.Add(module.GetFieldElement("FK101861", 1));
            return fields;
        }
    }
}
