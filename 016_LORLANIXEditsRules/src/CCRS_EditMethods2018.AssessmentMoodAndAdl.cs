/*
 * Partial edit-rule class whose methods each check one assessment module and report a single edit
 * code. Each method first reads the record's assessment type and returns without recording
 * anything when the rule does not cover that type. It then reads coded field values as strings
 * through cCommonMethods.GetFieldValidValue. It either calls messages.Create with the code and the
 * field elements to show, or records the code through AddNotApplicableMessageKey. The methods hold
 * no shared fields, so their results do not depend on call order. Because most tests are string
 * equality on codes, a blank value never equals "0", "1" or "8" and always falls into the "not
 * equal" branches.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;

// Declare a namespace
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Edit methods coming from CCRS
    /// </summary>
    public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
    {
        #region Section-A

        #region Section A : Identification Information

        /// <summary>
        /// Check for section A2D
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void PrivatePayResidentFlag_C1265(IMessages messages, IModule module)
        {
            // Only "UP" assessments are checked here. For any other type the method returns before
            // either creating or marking AD1_C1265, so the code is left unrecorded rather than
            // reported as not applicable.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "UP")
            {
                return;
            }

            // These six fields are read only to test whether they are all blank. All six are
            // attached to the message so each empty field can be shown.
            IFieldElement A2D1 = module.GetFieldElement("FK200502");
            IFieldElement A2D2 = module.GetFieldElement("FK200503");
            IFieldElement A2D3 = module.GetFieldElement("FK200504");
            IFieldElement A2D4 = module.GetFieldElement("FK200505");
            IFieldElement A2E1 = module.GetFieldElement("FK200130");
            IFieldElement A2E2 = module.GetFieldElement("FK200132");

            // Fires only when every one of the six valid values is empty. A single filled field,
            // for example FK200130 holding any code, marks the edit not applicable.
            if (cCommonMethods.GetFieldValidValue(A2D1).Length == 0 && cCommonMethods.GetFieldValidValue(A2D2).Length == 0 && cCommonMethods.GetFieldValidValue(A2D3).Length == 0 && cCommonMethods.GetFieldValidValue(A2D4).Length == 0 && cCommonMethods.GetFieldValidValue(A2E1).Length == 0 && cCommonMethods.GetFieldValidValue(A2E2).Length == 0)
            {
                messages.Create("AD1_C1265", A2D1, A2D2, A2D3, A2D4, A2E1, A2E2);
            }
            else
            {
                messages.AddNotApplicableMessageKey("AD1_C1265");
            }
        }

        /// <summary>
        /// AB1_C1357
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ProgramType_AB1_C1357(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType] != "UP")
            {
                return;
            }
            // The decision is delegated entirely to Check_C1357, which receives the whole module.
            // This method only supplies the UP gate, the message key and the two fields FK200506
            // and FK200505 shown with the message.
            if (Check_C1357(module))
            {
                messages.Create("AB1_C1357", module.GetFieldElement("FK200506"), module.GetFieldElement("FK200505"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("AB1_C1357");
            }
        }

        /// <summary>
        /// Check for A3a
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void AssessmentReferenceDate_C1269(IMessages messages, IModule module)
        {
            // Unlike the UP-only rules above, the A3 date rules run for both QA and FA forms.
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            // Get field element
            IFieldElement A3a = module.GetFieldElement("FK200208");
            IFieldElement A3c = module.GetFieldElement("FK200302");

            // Both values are read once as strings and each passes IsDate before DateDiffYears is
            // reached. A blank or malformed date on either side therefore marks A3_C1269 not
            // applicable instead of being compared.
            string fieldA3a = cCommonMethods.GetFieldValidValue(A3a);
            string fieldA3c = cCommonMethods.GetFieldValidValue(A3c);


            //Condition checking to trigger error code
            if (cCommonMethods.IsDate(fieldA3a) && cCommonMethods.IsDate(fieldA3c) && cCommonMethods.DateDiffYears(fieldA3c, fieldA3a) < 0)
            {
                // Both dates are attached, because the failing relation involves the pair, not one
                // field alone.
                messages.Create("A3_C1269", A3a, A3c);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3_C1269");
            }
        }

        /// <summary>
        /// Check for A3a
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void AssessmentReferenceDate_C1270(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }

            // Check_C1270 makes the whole decision from the module. Only A3a (FK200208) is
            // attached when it fires.
            if (Check_C1270(module))
            {
                messages.Create("A3_C1270", module.GetFieldElement("FK200208"));
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3_C1270");
            }
        }

        /// <summary>
        /// Check for A3a
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void AssessmentReferenceDate_C1403(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            // Get field element
            IFieldElement A3a = module.GetFieldElement("FK200208");
            // A1c is not compared itself. It supplies the key for the cached lookup row whose
            // ValidTo date A3a is tested against.
            IFieldElement A1c = module.GetFieldElement("FK200140");
            // Load cached facility attributes
            CachedLookUps myCachedLookups = CachedLookUps.GetInstance();
            // The record-id query is built from the A1c field element and looked up in the shared
            // CachedLookUps instance.
            RecordIdCachedQuery myQuery = new CachedQueryFactory().CreateRecordIdQuery(A1c);
            ICachedLookUpRow myCachedLookupRow = myCachedLookups.FindByKey(myQuery);
            // With no cached row the method returns without creating or marking A3_C1403, the same
            // silent outcome as an unsupported assessment type.
            if (myCachedLookupRow == null)
            {
                return;
            }
            // ValidTo is rendered as yyyy-MM-dd. The flattened form from FormatDateFlat is used
            // only for the IsDate test, while DateDiffCompare receives the yyyy-MM-dd string
            // against the A3a value.
            string ValidToDate = myCachedLookupRow.ValidTo.ToString("yyyy-MM-dd");
            string cachedLookupRowValidTo = cCommonMethods.FormatDateFlat(ValidToDate);
            //Condition checking to trigger error code
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A3a)) && (cCommonMethods.IsDate(cachedLookupRowValidTo) && cCommonMethods.DateDiffCompare(cCommonMethods.GetFieldValidValue(A3a), ValidToDate) < 0))
            {
                // Both the date that failed the comparison and the field the cached row was found
                // by are attached.
                messages.Create("A3_C1403", A3a, A1c);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3_C1403");
            }
        }

        /// <summary>
        /// Check for A3a
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void AssessmentReferenceDate_C1407(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }

            // Get field element
            IFieldElement A3a = module.GetFieldElement("FK200208");

            // Every test compares A3a with the fixed date 1996/04/01. A3a must be a date,
            // DateDiffCompare with the fixed date first must be non-zero, and DateDiffCompare with
            // A3a first must not be -1. A blank or non-date A3a stops at IsDate and is marked not
            // applicable.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A3a)) && cCommonMethods.DateDiffCompare("1996/04/01", cCommonMethods.GetFieldValidValue(A3a)) != 0 && cCommonMethods.DateDiffCompare(cCommonMethods.GetFieldValidValue(A3a), "1996/04/01") != -1)
            {
                messages.Create("A3_C1407", A3a);
            }
            else
            {
                messages.AddNotApplicableMessageKey("A3_C1407");
            }
        }

        #endregion

        /// <summary>
        /// Check for C1406
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ResidentIsComatose_C1406(IMessages messages, IModule module)
        {
            // Runs for QA and FA forms; other types leave C1406 unrecorded.
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            // Only the code "1" in FK200602 leads to the scan. "0", any other code or a blank
            // marks C1406 not applicable without reading either key list.
            if (cCommonMethods.GetFieldValidValue(module.GetFieldElement("FK200602")) == "1")
            {
                string strCodeName = String.Empty;
                List<String> faFieldKeyList = GetFaComatoseFieldKeyList();
                List<String> qaFieldKeyList = GetQaComatoseFieldKeyList();
                List<String> lstFieldKeys = new List<String>();
                IFieldElement fieldObject = null;
                // FA and QA forms scan different key lists, so a field can be covered for one form
                // and not the other by changing only that form's list.
                if (assessmentType == "FA")
                {
                    lstFieldKeys = faFieldKeyList;
                }
                else
                {
                    lstFieldKeys = qaFieldKeyList;
                }

                Boolean blnError = false;
                List<IFieldElement> fieldList = new List<IFieldElement>();
                module.Fields.SuspendChecks(eSuspendLevel.Module);
                // Every non-blank field in the chosen list is collected, not just the first. If
                // two listed fields hold any value, both are passed to Create and shown together.
                for (int i = 0; i < lstFieldKeys.Count; i++)
                {
                    strCodeName = lstFieldKeys[i];
                    fieldObject = module.GetFieldElement(strCodeName);
                    if (cCommonMethods.GetFieldValidValue(fieldObject).Length > 0)
                    {
                        fieldList.Add(fieldObject);
                        // blnError becomes true exactly when fieldList gets its first element, so
                        // it mirrors fieldList being non-empty.
                        blnError = true;
                    }
                }
                module.Fields.SuspendChecks(eSuspendLevel.Module);

                if (blnError)
                {
                    // The message carries only the filled fields, not the whole key list, unlike
                    // the mood rules below.
                    messages.Create("C1406", fieldList.ToArray());
                }
                else
                {
                    messages.AddNotApplicableMessageKey("C1406");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("C1406");
            }
        }

        /// <summary>
        /// Check for E2
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ResidentMood_E2_C1360(IMessages messages, IModule module)
        {
            // Runs for QA and FA forms only.
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }

            IFieldElement comatoseField = module.GetFieldElement("FK200602");
            IFieldElement E1Field = module.GetFieldElement("FK200921");
            // Only residents with FK200602 equal to "0" are examined. A value of "1" or a blank
            // goes straight to not applicable.
            if (cCommonMethods.GetFieldValidValue(comatoseField) == "0")
            {
                // E1 (FK200921) must hold "1" or "2" before the mood items are read. "0" or a
                // blank E1 marks the edit not applicable.
                if(cCommonMethods.GetFieldValidValue(E1Field) == "1" || cCommonMethods.GetFieldValidValue(E1Field) == "2")
                {
                    List<String> SadDemeanorFirldKeyList = GetResidentMoodFieldKeyList();
                    String strFieldKey = String.Empty;
                    List<IFieldElement> fieldList = new List<IFieldElement>();
                    // E1 is placed first, and every mood field is added whatever its value. The
                    // message therefore shows E1 followed by the full key list in its order, not
                    // only the items that matched.
                    fieldList.Add(E1Field);
                    IFieldElement fieldObject = null;
                    int count = 0;
                    for (int i = 0; i < SadDemeanorFirldKeyList.Count; i++)
                    {
                        strFieldKey = SadDemeanorFirldKeyList[i];
                        fieldObject = module.GetFieldElement(strFieldKey);
                        fieldList.Add(fieldObject);

                        // Only codes "1" and "2" are counted. "0", a blank or any other code
                        // leaves count unchanged.
                        if (cCommonMethods.GetFieldValidValue(fieldObject) == "1" || cCommonMethods.GetFieldValidValue(fieldObject) == "2")
                        {
                            count++;
                        }
                    }
                    // Fires when no mood item counted. For example, E1 = "2" with every item "0"
                    // or blank gives count 0 and creates E2_C1360, while one item at "1" makes it
                    // not applicable.
                    if (count==0)
                    {
                        messages.Create("E2_C1360", fieldList.ToArray());
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("E2_C1360");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E2_C1360");
                }
             
            }
            else
            {
                messages.AddNotApplicableMessageKey("E2_C1360");
            }
        }

        /// <summary>
        /// Check for E2
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void MoodPersistence_E2_C1361(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            // Same comatose gate and field list as C1360, but E1 is not required to be "1" or "2"
            // before the loop; its value is tested only afterwards.
            IFieldElement comatoseField = module.GetFieldElement("FK200602");
            IFieldElement E1Field = module.GetFieldElement("FK200921");
            if (cCommonMethods.GetFieldValidValue(comatoseField) == "0")
            {
                String strFieldKey = String.Empty;
                List<String> residentMoodFieldKeyList = GetResidentMoodFieldKeyList();
                IFieldElement fieldObject = null;
                Int32 sadMoodCount = 0;
                List<IFieldElement> fieldList = new List<IFieldElement>();
                // As in C1360, E1 comes first and all mood fields follow, whatever their values.
                fieldList.Add(E1Field);
                for (int i = 0; i < residentMoodFieldKeyList.Count; i++)
                {
                    strFieldKey = residentMoodFieldKeyList[i];
                    fieldObject = module.GetFieldElement(strFieldKey);
                    fieldList.Add(fieldObject);
                    // Only items equal to "0" add to sadMoodCount. A blank item is not counted, so
                    // a single blank item keeps the edit from firing.
                    if (cCommonMethods.GetFieldValidValue(fieldObject) == "0")
                    {
                        sadMoodCount = sadMoodCount + 1;
                    }
                }
                // Fires when every mood item is "0" and E1 is anything but "0", blank included.
                // For example, five items all "0" with E1 = "1" gives 5 == 5 and creates E2_C1361,
                // while E1 = "0" does not. With an empty key list, 0 == 0 would hold and E1 alone
                // would decide.
                if (sadMoodCount == residentMoodFieldKeyList.Count && cCommonMethods.GetFieldValidValue(E1Field) != "0")
                {
                    messages.Create("E2_C1361", fieldList.ToArray());
                }
                else
                {
                    messages.AddNotApplicableMessageKey("E2_C1361");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("E2_C1361");
            }
        }

        #endregion

        #region Section-F Preferences for Customary Routine and Activities

        /// <summary>
        /// Section F - F3a
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void StrongIdentification_F3a_C1186(IMessages messages, IModule module)
        {
            // The Section F rules run only on FA forms; QA forms return here with nothing
            // recorded.
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            if (assessmentType != "FA")
            {
                return;
            }
            IFieldElement comatoseField = module.GetFieldElement("FK200602");
            IFieldElement getUpPreferenceField = module.GetFieldElement("FK200151");
            IFieldElement dressingNeedField = module.GetFieldElement("FK201042");
            // Applies only to residents with FK200602 equal to "0" whose FK200151 is "2" or "3".
            // Any other value in either field, including a blank, marks the edit not applicable.
            if (cCommonMethods.GetFieldValidValue(comatoseField) == "0" && (cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "2" || cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "3"))
            {
                // FK201042 must then be "0" or "1". Anything else, a blank included, creates the
                // message with the checked field, the preference field and FK200602.
                if ((cCommonMethods.GetFieldValidValue(dressingNeedField) != "0" && cCommonMethods.GetFieldValidValue(dressingNeedField) != "1"))
                {
                    messages.Create("F3a_C1186", dressingNeedField, getUpPreferenceField, comatoseField);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("F3a_C1186");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("F3a_C1186");
            }
        }

        /// <summary>
        /// Section F - F3b
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ExpressionsOverLost_F3b_C1187(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            if (assessmentType != "FA")
            {
                return;
            }
            IFieldElement comatoseField = module.GetFieldElement("FK200602");
            IFieldElement feelingPreferenceField = module.GetFieldElement("FK201043");
            IFieldElement getUpPreferenceField = module.GetFieldElement("FK200151");
            // Same gate as F3a_C1186 on FK200602 and FK200151. Only the checked field differs.
            if (cCommonMethods.GetFieldValidValue(comatoseField) == "0" && (cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "2" || cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "3"))
            {
                // FK201043 must be "0" or "1". For example, a blank or "2" with FK200151 = "3"
                // creates F3b_C1187.
                if ((cCommonMethods.GetFieldValidValue(feelingPreferenceField) != "0" && cCommonMethods.GetFieldValidValue(feelingPreferenceField) != "1"))
                {
                    messages.Create("F3b_C1187", feelingPreferenceField, getUpPreferenceField, comatoseField);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("F3b_C1187");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("F3b_C1187");
            }
        }

        /// <summary>
        /// Sectioin F - F3c
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void PreceptionOfDailyLife_F3c_C1188(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            if (assessmentType != "FA")
            {
                return;
            }
            IFieldElement comatoseField = module.GetFieldElement("FK200602");
            IFieldElement feelingNeedField = module.GetFieldElement("FK201044");
            IFieldElement getUpPreferenceField = module.GetFieldElement("FK200151");
            // Third rule with the identical gate; only FK201044 is tested.
            if (cCommonMethods.GetFieldValidValue(comatoseField) == "0" && (cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "2" || cCommonMethods.GetFieldValidValue(getUpPreferenceField) == "3"))
            {
                // A value other than "0" or "1", blank included, creates F3c_C1188 with the same
                // three fields attached.
                if ((cCommonMethods.GetFieldValidValue(feelingNeedField) != "0" && cCommonMethods.GetFieldValidValue(feelingNeedField) != "1"))
                {
                    messages.Create("F3c_C1188", feelingNeedField, getUpPreferenceField, comatoseField);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("F3c_C1188");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("F3c_C1188");
            }
        }

        #endregion

        #region Section-G Functional Status

        /// <summary>
        /// ADL BedMobility(G1aA & G1aB) check method(C1085)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_BedMobility_G1aA_G1aB_C1085(IMessages messages, IModule module)
        {
            // Each G1 activity has an A and a B field, and most rules below require both to be "8"
            // or neither.
            String assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }

            IFieldElement G1aA = module.GetFieldElement("FK201103");
            IFieldElement G1aB = module.GetFieldElement("FK201104");
            // && binds tighter than ||, so this reads as (A is "8" and B is not) or (A is not "8"
            // and B is "8"), meaning exactly one is "8". A = "8" with B = "2" fires, and A = "8"
            // with B blank also fires. Both "8" or both "3" do not fire.
            if (cCommonMethods.GetFieldValidValue(G1aA) == "8" && cCommonMethods.GetFieldValidValue(G1aB) != "8" || cCommonMethods.GetFieldValidValue(G1aA) != "8" && cCommonMethods.GetFieldValidValue(G1aB) == "8")
            {
                messages.Create("G1aA_G1aB_C1085", G1aA, G1aB);

            }
            else
            {
                messages.AddNotApplicableMessageKey("G1aA_G1aB_C1085");
            }
        }

        /// <summary>
        /// ADL_Activity_Transfer check method(C1087)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_Activity_Transfer_G1bA_G1bB_C1087(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1bA = module.GetFieldElement("FK201105");
            IFieldElement G1bB = module.GetFieldElement("FK201106");
            // The Length > 0 tests do not change the outcome, since a value equal to "8" is
            // already non-empty. The rule therefore behaves as the same exactly-one-is-"8" test
            // used for the other pairs.
            if ((cCommonMethods.GetFieldValidValue(G1bA).Length > 0 && cCommonMethods.GetFieldValidValue(G1bA) == "8" && cCommonMethods.GetFieldValidValue(G1bB) != "8") || (cCommonMethods.GetFieldValidValue(G1bB).Length > 0 && cCommonMethods.GetFieldValidValue(G1bA) != "8" && cCommonMethods.GetFieldValidValue(G1bB) == "8"))
            {
                messages.Create("G1bA_G1bB_C1087", G1bA, G1bB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1bA_G1bB_C1087");
            }
        }

        /// <summary>
        /// ADL Walk in Room(G1cA & G1cB) check method(C1089)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_WalkInRoom_G1cA_G1cB_C1089(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1cA = module.GetFieldElement("FK201107");
            IFieldElement G1cB = module.GetFieldElement("FK201108");
            // Same exactly-one-is-"8" rule for FK201107 and FK201108, with the clauses written in
            // the opposite order.
            if ((cCommonMethods.GetFieldValidValue(G1cA) != "8" && cCommonMethods.GetFieldValidValue(G1cB) == "8") || (cCommonMethods.GetFieldValidValue(G1cA) == "8" && cCommonMethods.GetFieldValidValue(G1cB) != "8"))
            {
                messages.Create("G1cA_G1cB_C1089", G1cA, G1cB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1cA_G1cB_C1089");
            }
        }

        /// <summary>
        /// ADL Walk in Corridor(G1dA & G1dB) check method(C1091)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_WalkInCorridor_G1dA__G1dB_C1091(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1dA = module.GetFieldElement("FK201109");
            IFieldElement G1dB = module.GetFieldElement("FK201110");
            // Unparenthesized form of the same rule. Operator precedence gives it the same
            // grouping as the parenthesized versions.
            if (cCommonMethods.GetFieldValidValue(G1dA) != "8" && cCommonMethods.GetFieldValidValue(G1dB) == "8" || cCommonMethods.GetFieldValidValue(G1dA) == "8" && cCommonMethods.GetFieldValidValue(G1dB) != "8")
            {
                messages.Create("G1dA_G1dB_C1091", G1dA, G1dB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1dA_G1dB_C1091");
            }
        }

        /// <summary>
        /// ADL _Locomotion On Unit(G1eA & G1eB) check method(C1093)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_LocomotionOnUnit_G1e_C1093(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1eA = module.GetFieldElement("FK201111");
            IFieldElement G1eB = module.GetFieldElement("FK201112");
            // Same pair rule for FK201111 and FK201112. Blank on one side and "8" on the other
            // fires.
            if ((cCommonMethods.GetFieldValidValue(G1eA) != "8" && cCommonMethods.GetFieldValidValue(G1eB) == "8") || (cCommonMethods.GetFieldValidValue(G1eA) == "8" && cCommonMethods.GetFieldValidValue(G1eB) != "8"))
            {
                messages.Create("G1eA_G1eB_C1093", G1eA, G1eB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1eA_G1eB_C1093");
            }
        }

        /// <summary>
        /// ADL Locomotion-OffUnit(G1fA & G1fB) check method(C1095)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_LocomotionOffUnit_G1f_C1095(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1fA = module.GetFieldElement("FK201113");
            IFieldElement G1fB = module.GetFieldElement("FK201114");
            // Same pair rule for FK201113 and FK201114.
            if (cCommonMethods.GetFieldValidValue(G1fA) != "8" && cCommonMethods.GetFieldValidValue(G1fB) == "8" || cCommonMethods.GetFieldValidValue(G1fA) == "8" && cCommonMethods.GetFieldValidValue(G1fB) != "8")
            {
                // The key string passed to Create and to AddNotApplicableMessageKey is identical,
                // and both must be changed together for the outcome to stay paired.
                messages.Create("G1fA_G1eA_C1095", G1fA, G1fB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1fA_G1eA_C1095");
            }
        }

        /// <summary>
        /// ADL Activities For Dressing(G1g_C1097) check method(C1097)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_ActivityForDressing_G1g_C1097(IMessages messages, IModule module)
        {
            String assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1gA = module.GetFieldElement("FK201115");
            IFieldElement G1gB = module.GetFieldElement("FK201116");
            // Same pair rule for FK201115 and FK201116.
            if (cCommonMethods.GetFieldValidValue(G1gA) != "8" && cCommonMethods.GetFieldValidValue(G1gB) == "8" || cCommonMethods.GetFieldValidValue(G1gA) == "8" && cCommonMethods.GetFieldValidValue(G1gB) != "8")
            {
                messages.Create("G1g_C1097", G1gA, G1gB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1g_C1097");
            }
        }

        /// <summary>
        /// ADL Activities for Eating(G1hA) check method(C1099)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_ActivityForEating_G1h_C1099(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1hA = module.GetFieldElement("FK201117");
            IFieldElement G1hB = module.GetFieldElement("FK201118");
            // Catches exactly one "8" in FK201117 and FK201118. The case where both are "8" is
            // left to C1300.
            if (cCommonMethods.GetFieldValidValue(G1hA) != "8" && cCommonMethods.GetFieldValidValue(G1hB) == "8" || cCommonMethods.GetFieldValidValue(G1hA) == "8" && cCommonMethods.GetFieldValidValue(G1hB) != "8")
            {
                messages.Create("G1h_C1099", G1hA, G1hB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1h_C1099");
            }
        }

        /// <summary>
        /// ADL Activities for Eating(G1h) check method(C1300)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_ActivityForEating_G1h_C1300(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1hA = module.GetFieldElement("FK201117");
            IFieldElement G1hB = module.GetFieldElement("FK201118");
            // Fires only when both fields are "8", the case C1099 lets through. For one G1h pair
            // at most one of the two rules fires; for example, "8" and "8" fires only C1300.
            if (cCommonMethods.GetFieldValidValue(G1hA) == "8" && cCommonMethods.GetFieldValidValue(G1hB) == "8")
            {
                messages.Create("G1h_C1300", G1hA, G1hB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1h_C1300");
            }
        }

        /// <summary>
        /// ADL Toilet Use(G1iA & G1iB) check method(C1301)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_ToiletUse_G1i_C1301(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1iA = module.GetFieldElement("FK201119");
            IFieldElement G1iB = module.GetFieldElement("FK201120");
            // Exactly-one-is-"8" rule for FK201119 and FK201120. The both-"8" case is handled by
            // C1302.
            if (cCommonMethods.GetFieldValidValue(G1iA) != "8" && cCommonMethods.GetFieldValidValue(G1iB) == "8" || cCommonMethods.GetFieldValidValue(G1iA) == "8" && cCommonMethods.GetFieldValidValue(G1iB) != "8")
            {
                messages.Create("G1i_C1301", G1iA, G1iB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1i_C1301");
            }
        }

        /// <summary>
        /// ADL Toilet Use(G1i) check method(C1302)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_ToiletUse_G1i_C1302(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1iA = module.GetFieldElement("FK201119");
            IFieldElement G1iB = module.GetFieldElement("FK201120");
            // Complements C1301 on the same two fields: both "8" fires here, and exactly one "8"
            // fires there.
            if (cCommonMethods.GetFieldValidValue(G1iA) == "8" && cCommonMethods.GetFieldValidValue(G1iB) == "8")
            {
                messages.Create("G1i_C1302", G1iA, G1iB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1i_C1302");
            }
        }

        /// <summary>
        /// ADL Personal Hygiene(G1jA & G1jB) check method(C1303)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ADL_PersonalHygiene_G1j_C1303(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement G1jA = module.GetFieldElement("FK201121");
            IFieldElement G1jB = module.GetFieldElement("FK201122");
            // Same exactly-one-is-"8" rule for FK201121 and FK201122. Unlike G1h and G1i, no
            // companion rule here catches both being "8".
            if (cCommonMethods.GetFieldValidValue(G1jA) == "8" && cCommonMethods.GetFieldValidValue(G1jB) != "8" || cCommonMethods.GetFieldValidValue(G1jA) != "8" && cCommonMethods.GetFieldValidValue(G1jB) == "8")
            {
                messages.Create("G1j_C1303", G1jA, G1jB);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G1j_C1303");
            }
        }

        /// <summary>
        /// Bathing self performance(G2A & G2B) check method(C1105)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void Bathing_G2_C1105(IMessages messages, IModule module)
        {
            // Bathing runs only on FA forms, while the G1 pairs above also run on QA forms.
            String assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for FA form
            if (assessmentType != "FA")
            {
                return;
            }
            IFieldElement G2A = module.GetFieldElement("FK201132");
            IFieldElement G2B = module.GetFieldElement("FK201133");
            // Exactly-one-is-"8" rule for FK201132 and FK201133.
            if (cCommonMethods.GetFieldValidValue(G2A) == "8" && cCommonMethods.GetFieldValidValue(G2B) != "8" || cCommonMethods.GetFieldValidValue(G2A) != "8" && cCommonMethods.GetFieldValidValue(G2B) == "8")
            {

                messages.Create("G2_C1105", G2A, G2B);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G2_C1105");
            }
        }

        /// <summary>
        /// BalanceWhileStanding(G3aA & G3aB) check method(C1107)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void BalanceWhileStanding_G3a_C1107(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            // The variable named A2D4 reads FK200602, the same field the mood and Section F rules
            // hold as comatoseField.
            IFieldElement A2D4 = module.GetFieldElement("FK200602");
            IFieldElement G3aA = module.GetFieldElement("FK201136");
            // When FK200602 is "1", G3aA must be "3", and any other value, blank included, creates
            // the message. When FK200602 is anything else the edit is not applicable whatever G3aA
            // holds.
            if (cCommonMethods.GetFieldValidValue(A2D4) == "1" && cCommonMethods.GetFieldValidValue(G3aA) != "3")
            {
                messages.Create("G3a_C1107", A2D4, G3aA);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G3a_C1107");
            }
        }

        /// <summary>
        /// BalanceWhileSitting(G3b) check method(C1108)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void BalanceWhileSitting_G3b_C1108(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];
            //Running edit test only for QA or FA form
            if (assessmentType != "QA" && assessmentType != "FA")
            {
                return;
            }
            IFieldElement A2D4 = module.GetFieldElement("FK200602");
            IFieldElement G3bA = module.GetFieldElement("FK201137");
            // Same rule as G3a_C1107 applied to FK201137. For example, FK200602 = "1" with
            // FK201137 = "2" creates G3b_C1108.
            if (cCommonMethods.GetFieldValidValue(A2D4) == "1" && cCommonMethods.GetFieldValidValue(G3bA) != "3")
            {
                messages.Create("G3b_C1108", A2D4, G3bA);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G3b_C1108");
            }
        }

        /// <summary>
        /// ModesOfLocomotion(G5aA & G5aB) check method(C1109)
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ModesOfLocomotion_G5a_C1109(IMessages messages, IModule module)
        {
            string assessmentType = module.ModuleElement.RecordElement[eRecordSettingKey.AssessmentType];

            //Running edit test only for FA form
            if (assessmentType != "FA")
            {
                // FA forms only; QA forms return here with nothing recorded.
                return;
            }
            IFieldElement A2D4 = module.GetFieldElement("FK200602");
            IFieldElement G5aA = module.GetFieldElement("FK201163");

            // When FK200602 is "1", G5aA must be "0". A blank G5aA is not "0" and so creates
            // G5a_C1109.
            if (cCommonMethods.GetFieldValidValue(A2D4) == "1" && cCommonMethods.GetFieldValidValue(G5aA) != "0")
            {

                messages.Create("G5a_C1109", A2D4, G5aA);
            }
            else
            {
                messages.AddNotApplicableMessageKey("G5a_C1109");
            }
        }

        #endregion
    }
}
