/*
 * Decides, for each CCRS item from J3 through M4, which IStateResult its form field gets, keyed by
 * a field code such as FK201442. Each method first checks the module with IsFAAssessment and/or
 * IsQAAssessment and returns null when the item does not apply to that module; which checks are
 * used varies from item to item. Items with no controlling field return a fixed enabled
 * cStateResult. Dependent items receive the already-loaded controlling fields as IFieldEdit
 * arguments. They either pass them to the inherited DisableFieldByValue helper or compare
 * ValidateValue against "0" themselves. The methods share no fields, so they can be called in any
 * order.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Utils.Logging;

    /// <summary>
    /// This file contains the state methods for the CCRS Items shown in Appendix D of the 
    /// RAI Submission Requirements.  The item numbering used in the RAI document is used in 
    /// the requirements document and in the naming of the public methods.
    /// </summary>
    public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
    {
        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3a(eModuleID AppID, IFieldEdit J2a)
        {
            // Only FA assessments get a state here; QA modules get null, unlike J4 and J5 below.
            // In FA, only the exact string "0" in J2a sends FK201442 through DisableFieldByValue,
            // with "0" as the trigger value and None for both statuses. Any other value, such as
            // "1", "00" or a null string, takes the else branch and gets a new enabled
            // cStateResult that requests no value change.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3a.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201442", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201442", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3b(eModuleID AppID, IFieldEdit J2a)
        {
            // Same two-way rule as J3a, applied to FK201443: FA only, and J2a's ValidateValue "0"
            // versus anything else picks the branch.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3b.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201443", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201443", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3c(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201444; the key differs and J2a is still the controlling
            // field.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3c.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201444", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201444", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3d(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201445; a J2a value of "2" takes the else branch and enables
            // the field.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3d.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201445", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201445", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3e(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201446.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3e.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201446", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201446", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3f(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201447.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3f.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201447", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201447", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3g(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201448.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3g.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201448", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201448", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3h(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201449.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3h.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201449", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201449", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3i(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201450.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3i.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201450", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201450", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PainSite_J3j(eModuleID AppID, IFieldEdit J2a)
        {
            // Same rule as J3a for FK201451, the last of the ten J3 sites controlled by J2a.
            if (!IsFAAssessment(AppID)) return null;

            // if J2a = 0, then hide the field J3j.
            if (J2a.ValidateValue == "0")
                return DisableFieldByValue("FK201451", J2a, "0",
                    eFieldStatus.None, eFieldStatus.None);
            else
                return new cStateResult("FK201451", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Accidents_J4all(eModuleID AppID)
        {
            // Unlike the J3 items, J4all accepts both FA and QA modules; a module that fails both
            // checks gets null.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // J4all has no controlling field, so for FA or QA it is returned enabled, with status
            // None and no value change, whatever the data. Its own value then becomes the input to
            // J4a through J4d.
            return new cStateResult("FK201462", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Accidents_J4a(eModuleID AppID, IFieldEdit J4all)
        {
            // Same FA-or-QA guard as J4all, so J4a only gets a state in the modules where its
            // controlling field does.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Here no comparison is made in this method. J4all and the value "Y" are handed to
            // DisableFieldByValue, with one status argument instead of the two used for J3, so the
            // result is whatever that helper builds for FK201463.
            return DisableFieldByValue("FK201463", J4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Accidents_J4b(eModuleID AppID, IFieldEdit J4all)
        {
            // Same FA-or-QA guard; J4b depends on J4all.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation as J4a, for FK201464 with trigger value "Y".
            return DisableFieldByValue("FK201464", J4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Accidents_J4c(eModuleID AppID, IFieldEdit J4all)
        {
            // Same FA-or-QA guard; J4c depends on J4all.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation as J4a, for FK201465.
            return DisableFieldByValue("FK201465", J4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Accidents_J4d(eModuleID AppID, IFieldEdit J4all)
        {
            // Same FA-or-QA guard; J4d depends on J4all.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation as J4a, for FK201466.
            return DisableFieldByValue("FK201466", J4all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Stability_J5all(eModuleID AppID)
        {
            // J5all follows the J4all pattern: FA or QA, no controlling field.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // FK201472 is returned enabled with status None and no value change for every input
            // that passes the guard.
            return new cStateResult("FK201472", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Stability_J5a(eModuleID AppID, IFieldEdit J5all)
        {
            // FA-or-QA guard matching J5all.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // J5all and "Y" go to DisableFieldByValue for FK201473.
            return DisableFieldByValue("FK201473", J5all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Stability_J5b(eModuleID AppID, IFieldEdit J5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201474, controlled by J5all.
            return DisableFieldByValue("FK201474", J5all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Stability_J5c(eModuleID AppID, IFieldEdit J5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201475, the last J5 item.
            return DisableFieldByValue("FK201475", J5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Problem_K1all(eModuleID AppID)
        {
            // K1all accepts FA or QA and, having no controlling field, is enabled outright below.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            return new cStateResult("FK201503", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Problem_K1a(eModuleID AppID, IFieldEdit K1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // K1all and "Y" go to DisableFieldByValue for FK201504.
            return DisableFieldByValue("FK201504", K1all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Problem_K1b(eModuleID AppID, IFieldEdit K1all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201505.
            return DisableFieldByValue("FK201505", K1all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Problem_K1c(eModuleID AppID, IFieldEdit K1all)
        {
            // K1c checks only FA, while K1a, K1b and K1all also accept QA. In a QA module K1all is
            // therefore enabled, but K1c returns null.
            if (!IsFAAssessment(AppID)) return null;

            return DisableFieldByValue("FK201506", K1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Height_K2a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Height has no controlling field, so in FA or QA FK201512 is returned enabled with no
            // value change.
            return new cStateResult("FK201512", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Weight_K2b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Weight follows the same fixed enabled result as height, for FK201513.
            return new cStateResult("FK201513", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_WeightLoss_K3a_FA(eModuleID AppID)
        {
            // K3a is split by module. This FA variant uses FK201514, and the QA variant below uses
            // FK201515 with the opposite guard, so each module type reads its own field code.
            if (!IsFAAssessment(AppID)) return null;

            return new cStateResult("FK201514", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_WeightLoss_K3a_QA(eModuleID AppID)
        {
            // QA-only counterpart of the method above; an FA module gets null here.
            if (!IsQAAssessment(AppID)) return null;

            return new cStateResult("FK201515", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_WeightGain_K3b_FA(eModuleID AppID)
        {
            // FA variant of K3b, keyed FK201516; same split as K3a.
            if (!IsFAAssessment(AppID)) return null;

            return new cStateResult("FK201516", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_WeightGain_K3b_QA(eModuleID AppID)
        {
            // QA variant of K3b, keyed FK201517.
            if (!IsQAAssessment(AppID)) return null;

            return new cStateResult("FK201517", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalProblems_K4all(eModuleID AppID)
        {
            // K4all is FA only, unlike the other "all" items J4all, J5all, K1all, K5all and M4all,
            // which also accept QA.
            if (!IsFAAssessment(AppID)) return null;

            return new cStateResult("FK201522", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalProblems_K4a(eModuleID AppID, 
            IFieldEdit K4all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // In FA, K4all and "Y" go to DisableFieldByValue for FK201523.
            return DisableFieldByValue("FK201523", K4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalProblems_K4b(eModuleID AppID, 
            IFieldEdit K4all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same FA-only delegation for FK201524.
            return DisableFieldByValue("FK201524", K4all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalProblems_K4c(eModuleID AppID, 
            IFieldEdit K4all)
        {
            // K4c is the one item here whose rule changes with the module. FA passes K4all to
            // DisableFieldByValue, while QA ignores K4all and always enables FK201525. FA is
            // tested first, so a module that passes both checks takes the FA path. Modules that
            // pass neither get null.
            if (IsFAAssessment(AppID))
                return DisableFieldByValue("FK201525", K4all, "Y",
                    eFieldStatus.None);
            else if (IsQAAssessment(AppID))
                return new cStateResult("FK201525", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
            else return null;
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5all(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // K5all is enabled outright for FA or QA; its value controls K5a through K5h.
            return new cStateResult("FK201532", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5a(eModuleID AppID, 
            IFieldEdit K5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // K5all and "Y" go to DisableFieldByValue for FK201533. K5a is also an input to K6a
            // and K6b below.
            return DisableFieldByValue("FK201533", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5b(eModuleID AppID,
            IFieldEdit K5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201534. K5b is the other input to K6a and K6b.
            return DisableFieldByValue("FK201534", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5c(eModuleID AppID,
            IFieldEdit K5all)
        {
            // K5c is FA only, as are K5d and K5e, while K5a, K5b and K5f to K5h accept QA too.
            if (!IsFAAssessment(AppID)) return null;

            return DisableFieldByValue("FK201535", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5d(eModuleID AppID,
            IFieldEdit K5all)
        {
            // FA-only delegation for FK201536, controlled by K5all.
            if (!IsFAAssessment(AppID)) return null;

            return DisableFieldByValue("FK201536", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5e(eModuleID AppID,
            IFieldEdit K5all)
        {
            // FA-only delegation for FK201537, controlled by K5all.
            if (!IsFAAssessment(AppID)) return null;

            return DisableFieldByValue("FK201537", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5f(eModuleID AppID,
            IFieldEdit K5all)
        {
            // K5f returns to the FA-or-QA guard.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            return DisableFieldByValue("FK201538", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5g(eModuleID AppID,
            IFieldEdit K5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201539, controlled by K5all.
            return DisableFieldByValue("FK201539", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_NutritionalApproaches_K5h(eModuleID AppID,
            IFieldEdit K5all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201540, the last K5 item.
            return DisableFieldByValue("FK201540", K5all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Intake_K6a(eModuleID AppID, 
            IFieldEdit K5a, IFieldEdit K5b)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // These defaults are the result for every case except the one matched below: enabled,
            // status None, no value change.
            eFieldStatus Status = eFieldStatus.None;
            eFieldEnabled Enable = eFieldEnabled.Enable;
            bool ChangeValue = false;

            // If K5a = 0 & K5b = 0, need to disable the K6a field and set it to 0.
            if (K5a.ValidateValue == "0" && K5b.ValidateValue == "0")
            {
                // Status is reassigned to its default None, so only Enable and ChangeValue differ
                // from the default result.
                Status = eFieldStatus.None;
                Enable = eFieldEnabled.Disable;
                // Passing true here is what sets K6a apart from the M2 items, which disable while
                // still passing false.
                ChangeValue = true;
            }

            // Example: if K5a is "0" and K5b is "1", the AND fails and FK201552 stays enabled with
            // ChangeValue false. If both are "0", it gets Disable and true. The check is an exact
            // ordinal string match, so "00" does not count as 0.
            return new cStateResult("FK201552", 1, 
                Enable, Status, ChangeValue);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Intake_K6b(eModuleID AppID, 
            IFieldEdit K5a, IFieldEdit K5b)
        {
            // Same FA-or-QA guard and same K5a/K5b inputs as K6a.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            eFieldStatus Status = eFieldStatus.None;
            eFieldEnabled Enable = eFieldEnabled.Enable;
            bool ChangeValue = false;

            // If K5a = 0 & K5b = 0, need to disable the K6b field and set it to 0.
            if (K5a.ValidateValue == "0" && K5b.ValidateValue == "0")
            {
                Status = eFieldStatus.None;
                Enable = eFieldEnabled.Disable;
                ChangeValue = true;
            }

            // Same outcome as K6a, for FK201553: Disable and true only when both K5a and K5b are
            // exactly "0".
            return new cStateResult("FK201553", 1,
                Enable, Status, ChangeValue);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1all(eModuleID AppID)
        {
            // L1all is FA only; it is enabled outright and its value controls L1a through L1f.
            if (!IsFAAssessment(AppID)) return null;

            return new cStateResult("FK201603", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1a(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // In FA, L1all and "Y" go to DisableFieldByValue for FK201604.
            return DisableFieldByValue("FK201604", L1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1b(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same delegation for FK201605.
            return DisableFieldByValue("FK201605", L1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1c(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same delegation for FK201606.
            return DisableFieldByValue("FK201606", L1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1d(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same delegation for FK201607.
            return DisableFieldByValue("FK201607", L1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1e(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same delegation for FK201608.
            return DisableFieldByValue("FK201608", L1all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OralStatus_L1f(eModuleID AppID, IFieldEdit L1all)
        {
            if (!IsFAAssessment(AppID)) return null;

            // Same delegation for FK201609, the last L1 item.
            return DisableFieldByValue("FK201609", L1all, "Y",
                eFieldStatus.None);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Ulcers_M1a(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // None of the four M1 items reads another field. Each is enabled for FA or QA, and
            // their values are the inputs that M2a and M2b test.
            return new cStateResult("FK201703", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_Ulcers_M1b(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Fixed enabled result for FK201704.
            return new cStateResult("FK201704", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Ulcers_M1c(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Fixed enabled result for FK201705.
            return new cStateResult("FK201705", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_Ulcers_M1d(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Fixed enabled result for FK201706.
            return new cStateResult("FK201706", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PressureUlcer_M2a(eModuleID AppID, 
            IFieldEdit M1a, IFieldEdit M1b, IFieldEdit M1c, IFieldEdit M1d)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // If M1a, M1b, M1c and M1d are all 0, lock out the data.
            eFieldEnabled Enable = eFieldEnabled.Enable;

            // All four must equal "0" exactly. For M1a "0", M1b "0", M1c "0" and M1d "2", the AND
            // fails and FK201712 stays enabled. An empty or null value is not "0" either, so it
            // also keeps the field enabled.
            if (M1a.ValidateValue == "0" && M1b.ValidateValue == "0" && 
                M1c.ValidateValue == "0" && M1d.ValidateValue == "0") 
            {
                Enable = eFieldEnabled.Disable;
            }

            // The status is None and the value-change flag is false in both cases, so only Enable
            // varies with the M1 values.
            return new cStateResult("FK201712", 1,
                Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_PressureUlcer_M2b(eModuleID AppID, 
            IFieldEdit M1a, IFieldEdit M1b, IFieldEdit M1c, IFieldEdit M1d)
        {
            // Same FA-or-QA guard and same four M1 inputs as M2a.
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // If M1a, M1b, M1c and M1d are all 0, lock out the data.
            eFieldEnabled Enable = eFieldEnabled.Enable;

            // Same all-four-zero test as M2a; a single nonzero or non-"0" M1 value leaves FK201713
            // enabled.
            if (M1a.ValidateValue == "0" && M1b.ValidateValue == "0" && 
                M1c.ValidateValue == "0" && M1d.ValidateValue == "0")
            {
                Enable = eFieldEnabled.Disable;
            }

            // Like M2a, this disables without requesting a value change.
            return new cStateResult("FK201713", 1,
                Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_HistoryResolvedUlcers_M3(eModuleID AppID)
        {
            // M3 is FA only and has no controlling field, so FK201721 is enabled outright in FA.
            if (!IsFAAssessment(AppID)) return null;

            return new cStateResult("FK201721", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ///<inheritdoc/>
        public override IStateResult CCRS_OtherSkin_M4all(eModuleID AppID)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // M4all is enabled outright for FA or QA; its value controls M4a through M4d.
            return new cStateResult("FK201732", 1,
                eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OtherSkin_M4a(eModuleID AppID, IFieldEdit M4all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // M4all and "Y" go to DisableFieldByValue for FK201733.
            return DisableFieldByValue("FK201733", M4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OtherSkin_M4b(eModuleID AppID, IFieldEdit M4all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201734.
            return DisableFieldByValue("FK201734", M4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OtherSkin_M4c(eModuleID AppID, IFieldEdit M4all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201735.
            return DisableFieldByValue("FK201735", M4all, "Y",
                eFieldStatus.None);
        }
        ///<inheritdoc/>
        public override IStateResult CCRS_OtherSkin_M4d(eModuleID AppID, IFieldEdit M4all)
        {
            if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) return null;

            // Same delegation for FK201736, the last item in this part of the class.
            return DisableFieldByValue("FK201736", M4all, "Y",
                eFieldStatus.None);
        }
    }
}
