/*
 * Holds field-level edit rules run against a single module. Each public override reads one or more
 * field elements by key through module.GetFieldElement, and some also read the record type or
 * submitting province from module.ModuleElement.RecordElement. A rule then does one of two things:
 * it calls messages.Create and returns early, tying the message to the offending elements, or it
 * registers its own key with AddNotApplicableMessageKey. Several rules return before doing either
 * when the record type is not AA (or not AA/FA), so nothing at all is recorded for them on other
 * record types. None of these methods keep state of their own; shared checks go through helpers
 * such as CheckIsUpperCase_000023, IsValidPostalCode and cHealthCareNumberProvincialValidations.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        #region Reintegration To normal Living 40-44
        /// <summary>
        /// Returns the eleven elements FK101902 through FK101912 in the fixed order shown. Anything
        /// that works on this list by position depends on that order.
        /// </summary>
        private List<IFieldElement> GetReintegrationToNormalLivingIndexList(IModule module)
        {
            // Capacity 11 matches the entry count. The order follows the item labels beside each
            // entry, which is not purely numeric (40 and 41 come before 40A). Inserting or moving
            // an entry shifts every later index.
            return new List<IFieldElement>(11) {
                module.GetFieldElement("FK101902"),  //40
                module.GetFieldElement("FK101903"),  //41
                module.GetFieldElement("FK101904"),  //40A
                module.GetFieldElement("FK101905"),  //41A
                module.GetFieldElement("FK101906"),  //41B
                module.GetFieldElement("FK101907"),  //41C
                module.GetFieldElement("FK101908"),  //41D
                module.GetFieldElement("FK101909"),  //42
                module.GetFieldElement("FK101910"),  //43
                module.GetFieldElement("FK101911"),  //43A
                module.GetFieldElement("FK101912"),  //44
            };
        }
        #endregion

        #region VALREFEN_VALREFEN19-3698 | Review only
        /// <summary>
        /// Performs no check on the module. It only registers key 000330N as not applicable, so
        /// this rule can never produce a message.
        /// </summary>
        public override void CorrespondingAssessmentInValid_000330_N(IMessages messages, IModule module)
        {
            messages.AddNotApplicableMessageKey("000330N");
        }

        /// <summary>
        /// Like the N variant, but it clears key 000330. Module content is ignored entirely.
        /// </summary>
        public override void CorrespondingAssessmentInValid_000330_Y(IMessages messages, IModule module)
        {
            messages.AddNotApplicableMessageKey("000330");
        }
        #endregion

        /// <summary>
        /// Presence rule for FK100104. An empty ValidateValue raises 000210 on that element and
        /// stops. Any non-empty text, whatever its shape, clears the key.
        /// </summary>
        public override void FacilityNumber_1A_000210(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100104");
            if (fieldElement.ValidateValue.Length == 0) //without Exception
            {
                messages.Create("000210", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000210");
        }

        /// <summary>
        /// Presence rule for FK100105, keyed 001110. It has the same shape as the 000210 rule:
        /// empty raises, anything else clears.
        /// </summary>
        public override void AssessmentType_2_001110(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100105");
            if (fieldElement.ValidateValue.Length == 0) //without Exception
            {
                messages.Create("001110", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("001110");
        }

        /// <summary>
        /// Ties the record type to the value required in FK100105: AA needs "1", DA needs "2", FA
        /// needs "3". Any other record type places no constraint and clears 000240.
        /// </summary>
        public override void AssessmentType_000240(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            var assessmentType = module.GetFieldElement("FK100105");
            var type = assessmentType.ValidateValue;

            // An empty FK100105 on an AA record also fails, because "" differs from "1". That case
            // then overlaps with the 001110 presence rule. Example: record DA with value "1" skips
            // this branch and raises at the DA check below.
            if (recordType == "AA" && type != "1") //without Exception
            {
                messages.Create("000240", assessmentType);
                return;
            }
            if (recordType == "DA" && type != "2") //without Exception
            {
                messages.Create("000240", assessmentType);
                return;
            }
            if (recordType == "FA" && type != "3") //without Exception
            {
                messages.Create("000240", assessmentType);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000240");
        }

        /// <summary>
        /// Passes its own key 4_000023 to the shared upper-case helper, so this rule's result is
        /// tracked apart from other callers of the same helper.
        /// </summary>
        public override void ChartNumber_4_000023(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100107");
            CheckIsUpperCase_000023(messages, "4_000023", fieldElement);
        }

        /// <summary>
        /// Same upper-case check on FK100110, keyed 5_000023. Both this rule and the chart number
        /// rule use CheckIsUpperCase_000023.
        /// </summary>
        public override void HealthCardNumber_5_000023(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100110");
            CheckIsUpperCase_000023(messages, "5_000023", fieldElement);
        }

        /// <summary>
        /// Raises IsAllowedHCN only when the health card number is empty and
        /// IsNegativeValue_50_70_90 does not accept that empty value. A non-empty number always
        /// clears the key here, whatever its content.
        /// </summary>
        public override void HealthCardNumber_5_000380_IsAllowedHCN(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100110");
            var value = fieldElement.ValidateValue;

            if (value.Length == 0 && !IsNegativeValue_50_70_90(value)) //without Exception
            {
                messages.Create("IsAllowedHCN", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("IsAllowedHCN");
        }

        /// <summary>
        /// Runs province-specific checks only when the card was issued by a province other than the
        /// submitting one and a number is present. Unlike the sibling rules, it never calls
        /// AddNotApplicableMessageKey itself, so each CheckHealthCardNumber_5_000400_XX method
        /// decides what to record.
        /// </summary>
        public override void HealthCardNumber_5_000400(IMessages messages, IModule module)
        {
            var hcNumber = module.GetFieldElement("FK100110").ValidateValue; //Health Card Number
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            var hcProvince = module.GetFieldElement("FK100112").ValidateValue; //Province issuing HCN
            // This comparison is case-sensitive, unlike the 000380 rules that upper-case both
            // sides. Example: submit "ON" with issuing "on" counts as different provinces and
            // reaches the switch.
            if ((province != hcProvince) && (hcNumber.Length > 0))
            {
                // Case labels match exact upper-case codes only. Example: issuing "on" matches no
                // label and falls to default.
                switch (hcProvince)
                {
                    case "ON":
                        CheckHealthCardNumber_5_000400_ON(messages, module);
                        break;
                    case "NL":
                        CheckHealthCardNumber_5_000400_NL(messages, module);
                        break;
                    case "PE":
                        CheckHealthCardNumber_5_000400_PE(messages, module);
                        break;
                    case "NS":
                        CheckHealthCardNumber_5_000400_NS(messages, module);
                        break;
                    case "NB":
                        CheckHealthCardNumber_5_000400_NB(messages, module);
                        break;
                    case "QC":
                        CheckHealthCardNumber_5_000400_QC(messages, module);
                        break;
                    case "MB":
                        CheckHealthCardNumber_5_000400_MB(messages, module);
                        break;
                    case "SK":
                        CheckHealthCardNumber_5_000400_SK(messages, module);
                        break;
                    case "AB":
                        CheckHealthCardNumber_5_000400_AB(messages, module);
                        break;
                    case "BC":
                        CheckHealthCardNumber_5_000400_BC(messages, module);
                        break;
                    case "NT":
                        CheckHealthCardNumber_5_000400_NT(messages, module);
                        break;
                    case "YT":
                        CheckHealthCardNumber_5_000400_YT(messages, module);
                        break;
                    case "NU":
                        CheckHealthCardNumber_5_000400_NU(messages, module);
                        break;
                    // Issuing values outside the thirteen listed codes, including "-50", "-70" and
                    // "-90", dispatch nothing. For those values no message and no not-applicable
                    // key are recorded by this rule.
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Applies the NL number format rule only when the issuing province is NL and equals the
        /// submitting province. Both comparisons ignore case. Cards from other issuers, or NL cards
        /// submitted elsewhere, clear 5_000380_NL.
        /// </summary>
        public override void HealthCardNumber_5_000380_NL(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            // ToUpper on both sides lets "nl" issued and "NL" submitted pass the gate. Example:
            // issuing "NL", submit "ON" fails the second test, and the key is cleared without
            // validation.
            if ((healthCardIssuingProvince.ToUpper() == "NL") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                // The issuing value is passed as read, not upper-cased, so Execute receives
                // exactly what the gate compared case-insensitively.
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber,healthCardIssuingProvince))
                {
                    // The message code 000380 is shared by all thirteen provincial rules, while
                    // the per-province key 5_000380_NL tells them apart. Both the number and the
                    // issuing province elements are attached.
                    messages.Create("000380", "5_000380_NL", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }
               
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_NL");
        }


        /// <summary>
        /// Same gate-then-validate flow as the NL rule, for PE. It raises 000380 under key
        /// 5_000380_PE when Execute rejects the number.
        /// </summary>
        public override void HealthCardNumber_5_000380_PE(IMessages messages, IModule module)
        {
            
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "PE") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_PE", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }
 
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_PE");
        }

        /// <summary>
        /// NS variant. Validation runs only when NS is both the issuing and the submitting
        /// province, ignoring case. Otherwise 5_000380_NS is cleared.
        /// </summary>
        public override void HealthCardNumber_5_000380_NS(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "NS") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_NS", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_NS");
        }

        /// <summary>
        /// NB variant. A failed Execute call raises 000380 under 5_000380_NB with both elements
        /// attached.
        /// </summary>
        public override void HealthCardNumber_5_000380_NB(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "NB") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_NB", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_NB");
        }

        /// <summary>
        /// QC variant. It has the same gate as the other provincial rules; only the code compared
        /// and the key differ.
        /// </summary>
        public override void HealthCardNumber_5_000380_QC(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "QC") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_QC", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_QC");
        }

        /// <summary>
        /// ON variant. An ON card submitted by a different province is not checked here; it goes
        /// through the 000400 dispatch instead.
        /// </summary>
        public override void HealthCardNumber_5_000380_ON(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "ON") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_ON", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_ON");
        }

        /// <summary>
        /// MB variant, keyed 5_000380_MB.
        /// </summary>
        public override void HealthCardNumber_5_000380_MB(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "MB") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_MB", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }
             
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_MB");
        }

        /// <summary>
        /// SK variant, keyed 5_000380_SK. An empty number still reaches Execute when the gate
        /// passes, because this rule has no length test.
        /// </summary>
        public override void HealthCardNumber_5_000380_SK(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "SK") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_SK", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_SK");
        }

        /// <summary>
        /// AB variant, keyed 5_000380_AB.
        /// </summary>
        public override void HealthCardNumber_5_000380_AB(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "AB") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_AB", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_AB");
        }

        /// <summary>
        /// BC variant, keyed 5_000380_BC.
        /// </summary>
        public override void HealthCardNumber_5_000380_BC(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "BC") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_BC", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_BC");
        }

        /// <summary>
        /// NT variant, keyed 5_000380_NT.
        /// </summary>
        public override void HealthCardNumber_5_000380_NT(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "NT") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_NT", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_NT");
        }

        /// <summary>
        /// YT variant, keyed 5_000380_YT.
        /// </summary>
        public override void HealthCardNumber_5_000380_YT(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "YT") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_YT", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }

            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_YT");
        }

        /// <summary>
        /// NU variant, keyed 5_000380_NU. It is the last of the thirteen provincial 000380 rules,
        /// and all follow one pattern.
        /// </summary>
        public override void HealthCardNumber_5_000380_NU(IMessages messages, IModule module)
        {
            var province = module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince];
            IFieldElement elementHealthCardNumber = module.GetFieldElement("FK100110");
            IFieldElement elementHealthCardIssuingProvince = module.GetFieldElement("FK100112");
            var healthCardNumber = elementHealthCardNumber.ValidateValue;
            var healthCardIssuingProvince = elementHealthCardIssuingProvince.ValidateValue;
            if ((healthCardIssuingProvince.ToUpper() == "NU") && (province.ToUpper() == healthCardIssuingProvince.ToUpper()))
            {
                if (!cHealthCareNumberProvincialValidations.Execute(healthCardNumber, healthCardIssuingProvince))
                {
                    messages.Create("000380", "5_000380_NU", "", 0, elementHealthCardNumber, elementHealthCardIssuingProvince);
                    return;
                }
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("5_000380_NU");
        }

        /// <summary>
        /// Checks the health card number against a negative issuing-province value. The key used
        /// for both raising and clearing depends on the province value, so only one of 5_001410,
        /// HCN_50, HCN_70 or HCN_90 is touched per call.
        /// </summary>
        public override void HealthCardNumber_5_001410(IMessages messages, IModule module)
        {
            var healthCNField = module.GetFieldElement("FK100110"); //Health Card Number
            var healthCardProvinceField = module.GetFieldElement("FK100112"); //Province issuing HCN
            var healthCardNumber = healthCNField.ValidateValue;
            var healthCardProvince = healthCardProvinceField.ValidateValue;
            string messageKey = "5_001410";
            // Picks the message key from the issuing province. Example: "-70" selects HCN_70,
            // while "ON" keeps the default 5_001410.
            if (IsNegativeValue_50_70_90(healthCardProvince))
            {
                switch (healthCardProvince)
                {
                    case "-50":
                        messageKey = "HCN_50";
                        break;
                    case "-70":
                        messageKey = "HCN_70";
                        break;
                    case "-90":
                        messageKey = "HCN_90";
                        break;
                    default:
                        break;
                }
            }

            // "unless there is nothing in item 5 (Health Card Number)  and a negative value in item 6 (time 1) (value of 50, 70, or 90) is in item 7", in this case, the error is needed;
            if (
                !IsNegativeValue_50_70_90(healthCardNumber)
                && IsNegativeValue_50_70_90(healthCardProvince)
                && healthCardNumber != healthCardProvince
                )
            {
                // Example: number "1234" with province "-90" raises HCN_90 on both elements.
                // Number "-90" with province "-90" fails the first condition, so HCN_90 is cleared
                // instead.
                messages.Create(messageKey, healthCNField, healthCardProvinceField);

                // Early Return
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey(messageKey);
        }

        /// <summary>
        /// Upper-case check on the issuing province field, keyed 6_000023.
        /// </summary>
        public override void ProvinceIssuingHCN_6_000023(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100112");
            CheckIsUpperCase_000023(messages, "6_000023", fieldElement);
        }

        /// <summary>
        /// Checks the issuing province against the allowed codes, but only on AA records. Non-AA
        /// records fall through and clear 000390 rather than returning silently.
        /// </summary>
        public override void ProvinceIssuingHCN_6_000390(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            var fieldElement = module.GetFieldElement("FK100112");
            var value = fieldElement.ValidateValue;
            // Thirteen province and territory codes plus the three negative values. Contains is
            // case-sensitive, so "on" is rejected here.
            var values = new List<string>() { "NL", "PE", "NS", "NB", "QC", "ON", "MB", "SK", "AB", "BC", "NT", "YT", "NU", "-50", "-70", "-90" };

            // Empty values are allowed. Example: AA with "XX" raises 000390, and AA with "" clears
            // it.
            if (recordType == "AA" && value.Length > 0 && !values.Contains(value)) //without Exception
            {
                messages.Create("000390", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000390");
        }

        /// <summary>
        /// Accepts only "M", "F" or "O" in FK100207 when a value is present. Lower-case "m" is
        /// rejected here, separately from the upper-case rule 7_000023.
        /// </summary>
        public override void Gender_7_000020(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100207");
            var value = fieldElement.ValidateValue;
            var values = new List<string>() { "M", "F", "O" };

            if (value.Length > 0 && !values.Contains(value)) //without Exception
            {
                // Uses the same string as both message code and key, and passes the element's
                // UserHeader so the message can name the field.
                messages.Create("7_000020", "7_000020", fieldElement.FieldDetail.UserHeader, 0, fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("7_000020");
        }

        /// <summary>
        /// Upper-case check on FK100207, keyed 7_000023.
        /// </summary>
        public override void Gender_7_000023(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100207");
            CheckIsUpperCase_000023(messages, "7_000023", fieldElement);
        }

        /// <summary>
        /// Delegates date-format validation of FK100208 to CheckIsInvalidDate_000040 under key
        /// 8_000040.
        /// </summary>
        public override void BirthDate_8_000040(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100208");
            CheckIsInvalidDate_000040(messages, "8_000040", fieldElement);
        }

        /// <summary>
        /// Compares birth date FK100208 with FK100908 and raises 000460, with both elements
        /// attached, when the year difference is negative.
        /// </summary>
        public override void BirthDate_8_000460(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100208");
            var birthDate = fieldElement.ValidateValue;

            var assessmentDateField = module.GetFieldElement("FK100908");
            var assessmentDate = assessmentDateField.ValidateValue;

            // If either value fails IsDate, the whole condition is false and the key is cleared.
            // Unparseable dates never produce 000460; format problems are left to 8_000040.
            if (cCommonMethods.IsDate(birthDate)
                && cCommonMethods.IsDate(assessmentDate)
               && cCommonMethods.DateDiffYears(birthDate, assessmentDate) < 0)
            {
                messages.Create("000460", fieldElement, assessmentDateField);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000460");
        }

        /// <summary>
        /// Raises 000470 when GetAge over FK100208 and FK100908 exceeds 130. Example: 131 raises
        /// and 130 clears.
        /// </summary>
        public override void BirthDate_8_000470(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement("FK100208");
            var birthDate = fieldElement.ValidateValue;

            var assessmentDateField = module.GetFieldElement("FK100908");
            var assessmentDate = assessmentDateField.ValidateValue;
            var age = this.GetAge(birthDate, assessmentDate);
            if (age > 130)
            {
                messages.Create("000470", fieldElement, assessmentDateField);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000470");
        }

        /// <summary>
        /// The estimated-birthdate flag, when present, must be exactly "0" or "1". The VALREFEN_0_1
        /// wording is shared and takes the field header.
        /// </summary>
        public override void BirthdateIsEstimated_9_000020(IMessages messages, IModule module)
        {
            // Empty is allowed; anything else must equal "0" or "1" exactly. Example: "2" or " 1"
            // raises.
            var fieldElement = module.GetFieldElement("FK100209");
            var birthdateIsEstimated = fieldElement.ValidateValue;
            if (birthdateIsEstimated.Length > 0 && birthdateIsEstimated != "0" && birthdateIsEstimated != "1")
            {
                messages.Create("VALREFEN_0_1", "9_000020", fieldElement.FieldDetail.UserHeader, 0, fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("9_000020");
        }

        /// <summary>
        /// Applies only to AA records. Other record types return without clearing 11A_000020.
        /// </summary>
        public override void CountryOfResidence_11A_000020(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            var fieldElement = module.GetFieldElement("FK100211");
            var value = fieldElement.ValidateValue;
            // Example: "4" raises VALREFEN_1_2_3 under key 11A_000020, while "" and "2" clear it.
            var values = new List<string>() { "1", "2", "3" };
            if (value.Length > 0 && !values.Contains(value))
            {
                messages.Create("VALREFEN_1_2_3", "11A_000020", fieldElement.FieldDetail.UserHeader, 0, fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("11A_000020");
        }

        /// <summary>
        /// Cross-checks country (FK100211), postal code (FK100212) and province of residence
        /// (FK100213) on AA records. It raises one 000490 message if any of three independent tests
        /// fails.
        /// </summary>
        public override void CountryOfResidence_11A_000490(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            var countryOfResidence = module.GetFieldElement("FK100211");
            var postalCode = module.GetFieldElement("FK100212");
            var provinceOfResidence = module.GetFieldElement("FK100213");

            string country = countryOfResidence.ValidateValue;
            string pc = postalCode.ValidateValue;
            string provinceOfRes = provinceOfResidence.ValidateValue;

            // Negative values that exempt the country from the postal-code test below.
            var values = new List<string> { "-50", "-70", "-90" };
            var canadaProvinceCodes = new List<string>();
            canadaProvinceCodes.Add("NL");
            canadaProvinceCodes.Add("PE");
            canadaProvinceCodes.Add("NS");
            canadaProvinceCodes.Add("NB");
            canadaProvinceCodes.Add("QC");
            canadaProvinceCodes.Add("ON");
            canadaProvinceCodes.Add("MB");
            canadaProvinceCodes.Add("SK");
            canadaProvinceCodes.Add("AB");
            canadaProvinceCodes.Add("BC");
            canadaProvinceCodes.Add("NT");
            canadaProvinceCodes.Add("YT");
            canadaProvinceCodes.Add("NU");
            // Each test below can only clear isValid, never set it back, so one failure is enough.
            // Later tests still run but cannot undo it.
            bool isValid = true;

            // Considers only postal codes of length 3 or 6.
            if (0 < pc.Length && (pc.Length == 6 || pc.Length == 3))
            {
                // Test 1: a postal code accepted by IsValidPostalCode or IsValidFsaFormat needs
                // country "1" or one of the negative values. Example: country "2" with such a code
                // fails.
                if (country != "1" && (IsValidPostalCode(pc) || IsValidFsaFormat(pc)))
                {
                    if (!values.Contains(country))
                    {
                        isValid = false;
                    }
                }
            }

            // Test 2: a province code entered in the country field fails. Example: country "ON".
            if ((canadaProvinceCodes.Contains(country)) && country != "1")
            {
                isValid = false;
            }

            // Test 3: a "-90" postal code or province requires country "2" or "3". Example:
            // country "1" with postal "-90" fails here. The 001440 rule also flags that pair.
            if (pc == "-90" || provinceOfRes == "-90")
            {
                if (country != "2" && country != "3")
                {
                    isValid = false;
                }
            }

            if (!isValid)
            {
                // Only the country and postal code elements are attached, even when the province
                // value triggered test 3.
                messages.Create("000490", countryOfResidence, postalCode);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000490");
        }

        /// <summary>
        /// On AA and FA records, a non-empty postal code must be a full code, an FSA-format code,
        /// or one of the negative values. Otherwise 000500 is raised.
        /// </summary>
        public override void PostalCode_11B_000500(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if ("AA" != recordType && "FA" != recordType)
            {
                return;
            }

            var fieldElement = module.GetFieldElement("FK100212");
            var value = fieldElement.ValidateValue;
            var values = new List<string>() { "-50", "-70", "-90" };
            // Example: "-70" passes through the list check. A value matching neither format nor
            // the list raises.
            if (value.Length > 0 && !IsValidPostalCode(value) && !IsValidFsaFormat(value) && !values.Contains(value))
            {
                messages.Create("000500", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000500");
        }

        /// <summary>
        /// For AA/FA records with province of residence "ON" and FK100104 starting with "5", the
        /// postal code must pass IsValidPostalCode or be a negative value.
        /// </summary>
        public override void PostalCode_11B_001600(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if ("AA" != recordType && "FA" != recordType)
            {
                return;
            }

            var provinceOfResFieldElement = module.GetFieldElement("FK100213");
            var provinceOfResidence = provinceOfResFieldElement.ValidateValue;

            var postalCode = module.GetFieldElement("FK100212").ValidateValue;

            var admissionDateFieldElement = module.GetFieldElement("FK100104");
            var admissionDate = admissionDateFieldElement.ValidateValue;
            var values = new List<string>() { "-50", "-70", "-90" };

            // An FSA-only code is not enough here, unlike in 000500. The message is attached to
            // FK100104 and the province element, not to the postal code field.
            if (provinceOfResidence == "ON" && cCommonMethods.SubString(admissionDate, 0, 1) == "5" && !IsValidPostalCode(postalCode) && !values.Contains(postalCode))
            {
                messages.Create("001600", admissionDateFieldElement, provinceOfResFieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("001600");
        }


        /// <summary>
        /// Keeps the postal code consistent with the country on AA/FA records: country "1" may not
        /// use "-90", and countries "2" and "3" must use "-90".
        /// </summary>
        public override void PostalCode_11B_001440(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if ("AA" != recordType && "FA" != recordType)
            {
                return;
            }

            var postalCodeFieldElement = module.GetFieldElement("FK100212");
            var countryOfResidenceFieldElement = module.GetFieldElement("FK100211");

            var postalCode = postalCodeFieldElement.ValidateValue;
            var countryOfResidence = countryOfResidenceFieldElement.ValidateValue;
            bool isError = false;
            // Example: country "1" with postal "-90" sets isError.
            if (countryOfResidence == "1" && postalCode == "-90")
            {
                isError = true;
            }

            // Any postal code other than "-90", including empty, is an error for countries "2" and
            // "3". Example: country "3" with "" raises 001440.
            if (countryOfResidence == "2" || countryOfResidence == "3")
            {
                if (postalCode != "-90")
                {
                    isError = true;
                }
            }

            if (isError)
            {
                messages.Create("001440", postalCodeFieldElement, countryOfResidenceFieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("001440");
        }

        /// <summary>
        /// Upper-case check on the postal code, limited to AA and FA records. Other record types
        /// return before the helper runs.
        /// </summary>
        public override void PostalCode_11B_000023(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if ("AA" != recordType && "FA" != recordType)
            {
                return;
            }

            var fieldElement = module.GetFieldElement("FK100212");
            CheckIsUpperCase_000023(messages, "11B_000023", fieldElement);
        }

        /// <summary>
        /// Upper-case check on FK100213, limited to AA and FA records and keyed 11C_000023.
        /// </summary>
        public override void ProvinceOfResidence_11C_000023(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if ("AA" != recordType && "FA" != recordType)
            {
                return;
            }

            var fieldElement = module.GetFieldElement("FK100213");
            CheckIsUpperCase_000023(messages, "11C_000023", fieldElement);
        }

        /// <summary>
        /// Province of residence must be one of sixteen allowed values on AA records when present.
        /// Other record types return without clearing 000660.
        /// </summary>
        public override void ProvinceOfResidence_11C_000660(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            // Same case-sensitive list as the 000390 rule.
            var values = new List<string>() { "NL", "PE", "NS", "NB", "QC", "ON", "MB", "SK", "AB", "BC", "NT", "YT", "NU", "-50", "-70", "-90" };

            var fieldElement = module.GetFieldElement("FK100213");
            var value = fieldElement.ValidateValue;
            if (value.Length > 0 && !values.Contains(value))
            {
                messages.Create("000660", fieldElement);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("000660");
        }

        /// <summary>
        /// Mirror of the 001440 postal-code rule, applied to province of residence on AA records
        /// only.
        /// </summary>
        public override void ProvinceOfResidence_11C_001550(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (recordType != "AA")
            {
                return;
            }

            var countryOfResField = module.GetFieldElement("FK100211");

            var provinceOfResField = module.GetFieldElement("FK100213");

            var provinceOfResidence = provinceOfResField.ValidateValue;
            var countryOfResidence = countryOfResField.ValidateValue;
            // Example: country "2" with province "ON" raises, country "1" with "-90" raises, and
            // country "2" with "-90" clears.
            if (((countryOfResidence == "2" || countryOfResidence == "3") && provinceOfResidence != "-90") || (countryOfResidence == "1" && provinceOfResidence == "-90"))
            {
                messages.Create("001550", provinceOfResField, countryOfResField);
                return;
            }

            //Remember to remove the message from collection
            messages.AddNotApplicableMessageKey("001550");
        }

        /// <summary>
        /// Applies only to AA records; other record types return without recording a key.
        /// </summary>
        public override void Spouse_12a_000020(IMessages messages, IModule module)
        {
            var recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            //Not error if not AA
            if (recordType != "AA")
            {
                return;
            }

            var fieldElement = module.GetFieldElement("FK100311");
            // Delegates to CheckIsValidValue_000020_0_1_50_70 with key 12a_000020.
            this.CheckIsValidValue_000020_0_1_50_70(messages, "12a_000020", fieldElement);
        }


    }
}
