/*
 * Decides, field by field, whether an abstract field is enabled and how strongly it is required,
 * from the reproductive care code, the province code and the values of other fields. Each override
 * of DAD_StateMethods0000 returns one cStateResult holding a fixed field key, an empty value, an
 * enabled flag, a status and a final boolean; every disabled result here carries true, except in
 * DAD_IsComplete, where both results carry false. The methods share no state and can be called in
 * any order. Some delegate part of their decision to the class helpers CheckReprodFieldsObs,
 * CheckReprodfieldsTA and CheckPatientServiceObsDelivery. All tests are exact string matches apart
 * from the ToUpper ones, so codes must arrive in the shown form, for example "07" and not "7".
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_StateMethods2013 : DAD_StateMethods0000
    {
        public override IStateResult DAD_PrevLiveBirths(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit previousLiveBirth
        )
        {
            // Only reproductive care codes "3" and "5" enable the field; any other code, null
            // included, falls through to the disabled SystemRequire result at the end.
            if (reproductiveCare == "3")
            {
                // For ON and MB the || short-circuits, so CheckReprodFieldsObs is not called and
                // the field is optional whatever the previous-pregnancy fields hold; in other
                // provinces the helper's answer decides.
                if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11906", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                // Reached only outside ON and MB when the helper returns false, so the field stays
                // enabled but becomes SystemRequire.
                return new cStateResult("FK11906", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            else if (reproductiveCare == "5")
            {
                // Under code "5" the province gives no exemption: the helper alone chooses between
                // optional and required.
                if (CheckReprodFieldsObs(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, previousLiveBirth))
                {
                    return new cStateResult("FK11906", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK11906", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11906", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        public override IStateResult DAD_GestationalAge(
            string reproductiveCare,
            string provinceCode,
            IFieldEdit previousTerm,
            IFieldEdit previousPreTerm,
            IFieldEdit previousSpontaneous,
            IFieldEdit previousTherapeutic,
            IFieldEdit gestationalAge
        )
        {
            // Codes "1", "3" and "5" enable the field as optional without looking at the province
            // or the other fields passed in.
            if (reproductiveCare == "1" || reproductiveCare == "3" || reproductiveCare == "5")
            {
                return new cStateResult("FK11907", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "4")
            {
                // Code "4" follows the same pattern as DAD_PrevLiveBirths, but it calls
                // CheckReprodfieldsTA and passes gestationalAge itself as the last argument, so
                // the helper runs only outside ON and MB.
                if (
                    provinceCode == "ON"
                    || provinceCode == "MB"
                    || CheckReprodfieldsTA(previousTerm, previousPreTerm, previousSpontaneous, previousTherapeutic, gestationalAge)
                )
                {
                    return new cStateResult("FK11907", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK11907", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            // Any code not listed above, including null, disables the field.
            return new cStateResult("FK11907", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        public override IStateResult DAD_DeliveryDate(string reproductiveCare, string provinceCode, List<IFieldEdit> patientServices)
        {
            // The MB test comes first, so for MB with CheckPatientServiceObsDelivery true the
            // result is ProvinceWarn whatever the care code is. For example, MB with care "1" and
            // the helper true gives enabled ProvinceWarn, while MB with care "3" and the helper
            // false goes on to the optional result below.
            if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
            {
                return new cStateResult("FK11908", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.ProvinceWarn, false);
            }
            else if (reproductiveCare == "3")
            {
                return new cStateResult("FK11908", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // This disabled result uses status None, unlike the other reproductive fields above,
            // whose disabled results use SystemRequire.
            return new cStateResult("FK11908", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_DeliveryTime(string reproductiveCare, string provinceCode)
        {
            // Ontario and Manitoba specific. Note we do not check the 'DateKnown' field here.
            if (provinceCode == "ON" || provinceCode == "MB")
            {
                // ON or MB with code "3" returns optional here; ON or MB with any other code also
                // fails the next test and ends disabled.
                if (reproductiveCare == "3")
                {
                    return new cStateResult("FK11909", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // any other province
            if (reproductiveCare == "3")
            {
                // Only provinces other than ON and MB reach this with code "3", because those two
                // return just above.
                return new cStateResult("FK11909", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11909", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        public override IStateResult DAD_LastMensesDate(string reproductiveCare, IFieldEdit gestationalAge)
        {
            // The && short-circuits, so gestationalAge.ValidateValue is read only when the care
            // code is "4"; for other codes gestationalAge is never touched. Example: care "4" with
            // gestational age "99" is optional, and care "4" with "38" is required.
            if (reproductiveCare == "4" && gestationalAge.ValidateValue == "99")
            {
                return new cStateResult("FK11910", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (reproductiveCare == "4")
            {
                return new cStateResult("FK11910", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11910", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        public override IStateResult DAD_BreastFeedingDischarge(string reproductiveCare, string provinceCode)
        {
            // Codes "2" and "3" make the field enabled and SystemRequire; every other code
            // disables it.
            if (reproductiveCare == "2" || reproductiveCare == "3")
            {
                return new cStateResult("FK11911", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK11911", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.SystemRequire, true);
        }

        // REPRODUCTIVE CARE SECTION

        public override IStateResult DAD_InitialOR(string reproductiveCare)
        {
            // Length throws on a null string, so reproductiveCare must not be null here. An empty
            // value or "0" disables the field, and any other value, even an unrecognised code,
            // enables it as optional.
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11912", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11912", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Applies the same empty-or-"0" rule as DAD_InitialOR, under its own field key.
        /// </summary>
        public override IStateResult DAD_SubsequentOR(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11913", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11913", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Applies the same empty-or-"0" rule, under its own field key.
        /// </summary>
        public override IStateResult DAD_Sterilization(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11914", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11914", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Applies the same empty-or-"0" rule as the other reproductive care fields;
        /// DAD_Complication2, DAD_Complication3 and DAD_ReprodComments repeat it with their own
        /// keys.
        /// </summary>
        public override IStateResult DAD_Complication1(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11915", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11915", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult DAD_Complication2(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11916", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11916", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult DAD_Complication3(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11917", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11917", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult DAD_ReprodComments(string reproductiveCare)
        {
            if (reproductiveCare.Length == 0 || reproductiveCare == "0")
            {
                return new cStateResult("FK11918", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK11918", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        // DEATH FIELDS

        public override IStateResult DAD_AutopsyPerformed(
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            IFieldEdit dischargeDisposition
        )
        {
            // Any one of the three tests enables the field. ToUpper makes the entry code and
            // admission category tests accept "s" or "S", while the disposition must be exactly
            // "07".
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" || dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12204", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK12204", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult DAD_CoronerCase(
            IFieldEdit entryCode,
            IFieldEdit admissionCategory,
            IFieldEdit dischargeDisposition
        )
        {
            // Uses the same three-way test as DAD_AutopsyPerformed, so the two fields are always
            // enabled and disabled together.
            if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" || dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12205", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK12205", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult DAD_DeathInSCU(IFieldEdit dischargeDisposition, IFieldEdit scuNumber)
        {
            // All three conditions must hold. For example, disposition "07" with SCU number "01"
            // enables the field, while an SCU number of "99" or an empty one disables it even
            // under "07".
            if (dischargeDisposition.ValidateValue == "07" && scuNumber.ValidateValue != "99" && scuNumber.ValidateValue.Length > 0)
            {
                return new cStateResult("FK12203", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK12203", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult DAD_DeathInOR(IFieldEdit dischargeDisposition, IFieldEdit mainInterventionLine)
        {
            // With disposition "07" the field is enabled whether or not the main intervention line
            // has a value, because the nested test below covers the empty case. Any other
            // disposition disables it.
            if (dischargeDisposition.ValidateValue == "07" && mainInterventionLine.ValidateValue.Length > 0)
            {
                return new cStateResult("FK12202", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                if (dischargeDisposition.ValidateValue == "07" && mainInterventionLine.ValidateValue.Length == 0)
                {
                    return new cStateResult("FK12202", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK12202", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        public override IStateResult DAD_DeathLessTwoPO(IFieldEdit dischargeDisposition)
        {
            // The same exact "07" test gates DAD_DeathTwoTenPO through DAD_OtherDeath, each under
            // its own field key.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12206", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12206", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_DeathTwoTenPO(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12207", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12207", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_DeathGreaterTenPO(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12208", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12208", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_DeathAfterAdmit(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12209", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12209", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_TraumaDeath(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12210", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12210", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_PregnancyDeath(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12211", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12211", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_OtherDeath(IFieldEdit dischargeDisposition)
        {
            // Enabled as optional only for disposition "07"; otherwise disabled.
            if (dischargeDisposition.ValidateValue == "07")
            {
                return new cStateResult("FK12212", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK12212", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        // LOS SECTION

        public override IStateResult DAD_LOSDays()
        {
            // Depends on no input, so every call returns the same enabled, SystemRequire result.
            return new cStateResult("FK12702", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
        }

        public override IStateResult DAD_IsComplete(IFieldEdit isValid)
        {
            IStateResult result = null;
            // A value of "e" or "E" disables the field, and any other value enables it. Both
            // branches assign result, so the null initial value is never returned, and unlike
            // every other disabled result here, the final flag stays false.
            if (isValid.ValidateValue.ToUpper() == "E")
            {
                result = new cStateResult("FK12603", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, false);
            }
            else
            {
                result = new cStateResult("FK12603", (int)eFieldValue.Empty, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return result;
        }

        public override IStateResult DAD_IndigenousIdentity(IModule module)
        {
            // Returns the same disabled result on every call, whatever the module holds.
            return new cStateResult("FK10121", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult DAD_RacializedGroups(IModule module)
        {
            // Returns the same disabled result on every call, whatever the module holds.
            return new cStateResult("FK10122", (int)eFieldValue.Empty, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

    } // end of class DAD_StateMethods2013
} // end of namespace
