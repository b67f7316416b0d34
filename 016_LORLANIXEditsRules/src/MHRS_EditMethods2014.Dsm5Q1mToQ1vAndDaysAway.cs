/*
 * Runs record-level edits on MHRS assessment records. When a check fails it adds an error or
 * warning to the shared messages collection; when it passes it registers the edit's key as not
 * applicable. The first partial class overrides the DSM-5 provisional diagnostic category edits:
 * most forward a field key to shared CheckIsQ1 helpers, and the rest compare the FK302222 value
 * with the other Q1 fields, with stay and discharge dates, or with a value looked up for the
 * patient's admission. The second partial class overrides the X131 days-away edits, comparing
 * adjusted years of stay, discharge and assessment dates against whether X130 and X131 are filled.
 * Apart from the 002830 edit, each method with its own logic first reads the record type and
 * returns without adding anything when the type is outside its scope.
 */
namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;

    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using LORLANIX.Utility;

    // Edit method overrides using 2014 MHRS.
    public partial class MHRS_EditMethods2016 : MHRS_EditMethods2015
    {
        #region DSM5_ProvisionalDiagnosticCategory_Q1m_002810

        /// <summary>
        /// Each 002810 override only picks the field key for its letter and hands it to
        /// CheckIsQ1_002810, so all of the rule's logic lives in that helper. Keys rise one per
        /// letter, from Q1m at FK302213 to Q1v at FK302222, so keep key and letter in step when
        /// adding or changing one.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1m_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302213");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1n_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1n_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302214");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1o_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1o_002810(IMessages messages, IModule module)
        {
            // Q1o sits two letters after Q1m, so its key is FK302213 + 2 = FK302215.
            CheckIsQ1_002810(messages, module, "FK302215");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1p_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1p_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302216");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1q_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1q_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302217");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1r_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1r_002810(IMessages messages, IModule module)
        {
            // Q1r is five letters after Q1m and so takes FK302218.
            CheckIsQ1_002810(messages, module, "FK302218");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1s_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1s_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302219");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1t_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1t_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302220");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1u_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1u_002810(IMessages messages, IModule module)
        {
            CheckIsQ1_002810(messages, module, "FK302221");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002810

        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002810(IMessages messages, IModule module)
        {
            // FK302222 is the last key in the sequence and is the same field that the 002830,
            // 002880, 002890 and 002900 edits below read directly.
            CheckIsQ1_002810(messages, module, "FK302222");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1a_002820

        /// <summary>
        /// The 002820 overrides follow the same pattern through CheckIsQ1_002820. Q1a starts at
        /// FK302201 and each letter adds one, so Q1l is FK302212 and Q1m continues at FK302213.
        /// From Q1m on, the keys match those of the 002810 set, and only the helper differs.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1a_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302201");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1b_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1b_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302202");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1c_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1c_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302203");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1d_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1d_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302204");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1e_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1e_002820(IMessages messages, IModule module)
        {
            // Q1e is four letters after Q1a, so it uses FK302201 + 4 = FK302205.
            CheckIsQ1_002820(messages, module, "FK302205");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1f_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1f_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302206");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1g_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1g_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302207");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1h_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1h_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302208");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1i_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1i_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302209");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1j_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1j_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302210");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1k_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1k_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302211");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1l_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1l_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302212");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1m_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1m_002820(IMessages messages, IModule module)
        {
            // Same key as the 002810 Q1m override above. The two rules check the same field
            // through different helpers.
            CheckIsQ1_002820(messages, module, "FK302213");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1n_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1n_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302214");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1o_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1o_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302215");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1p_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1p_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302216");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1q_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1q_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302217");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1r_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1r_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302218");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1s_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1s_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302219");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1t_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1t_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302220");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1u_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1u_002820(IMessages messages, IModule module)
        {
            CheckIsQ1_002820(messages, module, "FK302221");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002820

        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002820(IMessages messages, IModule module)
        {
            // Closes the 002820 set with the same FK302222 key used by the 002810 Q1v override.
            CheckIsQ1_002820(messages, module, "FK302222");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002830

        /// <summary>
        /// Counts how many of the fields returned by GetDSM5ProvisionalDiagnosisQ1a_Q1u hold a
        /// value, but only when FK302222 is exactly "1". A count above zero raises a single error.
        /// This edit has no record-type filter, so it runs for every record type it is called with.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002830(IMessages messages, IModule module)
        {
            // The flag depends only on the count. Whether the message is sent therefore rests on
            // one question: was any listed field filled while FK302222 was "1"?
            bool isSuspicious = false;
            int countQ1Exist = 0;
            string fieldName = string.Empty;

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK302222", 1);
            IFieldElement fieldElement = null;
            // The message is built before the values are known, and fields are attached to it as
            // the loop runs. It is sent only if the count ends above zero; otherwise it is
            // dropped.
            IMessage message = new cMessage(eMessageType.Error, "Q1v_002830", "Q1v_002830", "Invalid Q1. Q1a - Q1u must be blank if Q1v=1.");

            // The names in this list are looked up one by one. If the list is empty, nothing is
            // counted and the edit ends as not applicable.
            List<string> q1aq1uList = this.GetDSM5ProvisionalDiagnosisQ1a_Q1u();

            // FK302222 is attached first, so it heads the message's field list ahead of the looped
            // fields.
            message.MessageFields.Include(new cMessageField(fieldElement0));

            // Only the exact text "1" starts the loop. Any other value, including blank, leaves
            // the count at zero and leads to the not-applicable key.
            if (cCommonMethods.GetFieldValidValue(fieldElement0) == "1")
            {
                for (int i = 0; i < q1aq1uList.Count; i++)
                {
                    fieldName = q1aq1uList[i];
                    fieldElement = cCommonMethods.GetFieldElement(module, fieldName, 1);
                    // Every listed field is attached, blank or not, so the error points at the
                    // whole group and not only at the filled ones.
                    message.MessageFields.Include(new cMessageField(fieldElement));
                    // A field counts when its valid value is non-empty. For example, if FK302222
                    // is "1" and two listed fields are filled, the count reaches 2 and the error
                    // is still added just once.
                    if (cCommonMethods.GetFieldValidValue(fieldElement).Length > 0)
                    {
                        countQ1Exist++;
                    }
                }
            }

            if (countQ1Exist > 0)
            {
                isSuspicious = true;
            }

            if (isSuspicious)
            {
                messages.Include(message);
            }
            else
            {
                // Also reached when FK302222 is "1" but every listed field is blank.
                messages.AddNotApplicableMessageKey("Q1v_002830");
            }
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1x_002840

        /// <summary>
        /// Wholly delegated to Check_002840, which adds any message or not-applicable key itself.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1x_002840(IMessages messages, IModule module)
        {
            this.Check_002840(messages, module);
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870

        /// <summary>
        /// Raises an error when CheckIsQ1_002870 returns false for a record whose FK300113 value is
        /// N or C. The error attaches every field from GetDSM5ProvisionalDiagnosisQ1a_Q1v.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            // Only record types A, Q, D, C and S continue.
            if (!(
                recordType == "A"
                || recordType == "Q"
                || recordType == "D"
                || recordType == "C"
                || recordType == "S"))
            {
                // Other record types leave without a message or a not-applicable key, so nothing
                // at all is recorded for this edit.
                return;
            }

            string fieldName = string.Empty;

            // FK300113 is read through the module's own GetFieldElement, and its ValidateValue is
            // compared directly instead of going through GetFieldValidValue.
            IFieldElement fieldElement0 = module.GetFieldElement("FK300113", 1);

            // Any FK300113 value other than N or C skips the check and falls through to the
            // not-applicable key.
            if (fieldElement0.ValidateValue == "N"
                || fieldElement0.ValidateValue == "C")
            {
                if (!this.CheckIsQ1_002870(module))
                {
                    IMessage message = new cMessage(eMessageType.Error, "Q1a_Q1v_002870", "Q1a_Q1v_002870", "Invalid Q1a - Q1v. At least one DSM - 5 provisional diagnostic category must be specified as 1 - most important.");
                    List<string> q1aq1vList = this.GetDSM5ProvisionalDiagnosisQ1a_Q1v();
                    IFieldElement fieldElement = null;

                    // Each name in the Q1a–Q1v list is attached, so the error lists the full
                    // category set.
                    for (int i = 0; i < q1aq1vList.Count; i++)
                    {
                        fieldName = q1aq1vList[i];
                        fieldElement = cCommonMethods.GetFieldElement(module, fieldName, 1);
                        message.MessageFields.Include(new cMessageField(fieldElement));
                    }

                    messages.Include(message);
                    // Returning here keeps the not-applicable key from being added after the
                    // error.
                    return;
                }
            }

            // Reached when FK300113 is neither N nor C, or when CheckIsQ1_002870 returns true.
            messages.AddNotApplicableMessageKey("Q1a_Q1v_002870");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002880

        /// <summary>
        /// Applies only to type Q records. If FK302222 is "1", a warning is raised that names only
        /// that field.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002880(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            // Records of any other type return with nothing recorded.
            if (recordType != "Q")
            {
                return;
            }

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK302222", 1);

            if (cCommonMethods.GetFieldValidValue(fieldElement0) == "1")
            {
                // A warning is added here, not an error like the one the 002830 edit raises for
                // the same field.
                IMessage message = new cMessage(eMessageType.Warning, "Q1v_002880", "Q1v_002880", "Suspicious Q1v DSM -  Not applicable. Q1v coded as 1 for long stay patient (Quarterly Assessment).");
                List<string> q1aq1vList = this.GetDSM5ProvisionalDiagnosisQ1a_Q1v();

                message.MessageFields.Include(new cMessageField(fieldElement0));
                messages.Include(message);
                // Returning stops the not-applicable key from also being added.
                return;
            }

            messages.AddNotApplicableMessageKey("Q1v_002880");
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002890

        /// <summary>
        /// For type D records whose FK300113 is N or C, compares the day count between discharge
        /// and stay-start dates, less days away, with a limit of 6. It warns when FK302406 is "1",
        /// the adjusted count exceeds 6, and FK302222 is "1".
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002890(IMessages messages, IModule module)
        {
            bool isSuspicious = false;
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "D")
            {
                return;
            }

            // FK300113 decides whether the check runs, but it is never attached to the warning.
            IFieldElement fieldElement0 = module.GetFieldElement("FK300113", 1);
            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK302222", 1);
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK300401", 1);
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK302405", 1);
            IFieldElement fieldElement4 = cCommonMethods.GetFieldElement(module, "FK302406", 1);
            IFieldElement fieldElement5 = cCommonMethods.GetFieldElement(module, "FK302407", 1);

            string q1v = cCommonMethods.GetFieldValidValue(fieldElement1);
            string dischargeDate = cCommonMethods.GetFieldValidValue(fieldElement2);
            string stayDate = cCommonMethods.GetFieldValidValue(fieldElement3);
            string fullAssessment = cCommonMethods.GetFieldValidValue(fieldElement4);
            string daysAway = cCommonMethods.GetFieldValidValue(fieldElement5);

            if (fieldElement0.ValidateValue == "N"
                || fieldElement0.ValidateValue == "C")
            {
                // Both dates must pass IsDate. If either fails, the flag stays false and the edit
                // ends as not applicable.
                if (
                    cCommonMethods.IsDate(stayDate)
                    && cCommonMethods.IsDate(dischargeDate))
                {
                    // Days away stays 0 when FK302407 is not a number, so a blank value subtracts
                    // nothing and the full day count is compared.
                    double dDaysAway = 0;

                    if (cCommonMethods.IsNumber(daysAway))
                    {
                        dDaysAway = cCommonMethods.ParseInteger(daysAway);
                    }

                    // The discharge date is passed first and the stay-start date second. Keep that
                    // order when changing the call, since the result is compared directly with 6.
                    double dDayCount = cCommonMethods.DateDiffDays(dischargeDate, stayDate);

                    // For example, a day count of 10 with 3 days away gives 7, which is above 6,
                    // so the warning fires if both flags are "1". With 4 days away the result is
                    // 6, which is not above 6, so no warning.
                    if (fullAssessment == "1" && (dDayCount - dDaysAway) > 6 && q1v == "1")
                    {
                        isSuspicious = true;
                    }
                }
            }

            if (isSuspicious)
            {
                // All five compared fields are attached, so the reader sees the dates, the flags
                // and the days away together.
                IMessage message = new cMessage(eMessageType.Warning, "Q1v_002890", "Q1v_002890", "Suspicious Q1v DSM -  Not applicable. Q1v coded as 1 on full Discharge Assessment.");

                message.MessageFields.Include(new cMessageField(fieldElement1));
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                message.MessageFields.Include(new cMessageField(fieldElement4));
                message.MessageFields.Include(new cMessageField(fieldElement5));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q1v_002890");
            }
        }

        #endregion

        #region DSM5_ProvisionalDiagnosticCategory_Q1v_002900

        /// <summary>
        /// For type Q, D and C records, warns when FK302222 is "1" and the value GetMHRS_Admit_Q1v
        /// returns for the patient key is empty.
        /// </summary>
        public override void DSM5_ProvisionalDiagnosticCategory_Q1v_002900(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "Q" && recordType != "D" && recordType != "C")
            {
                return;
            }

            IFieldElement fieldElement = cCommonMethods.GetFieldElement(module, "FK302222", 1);

            // FK300006 is parsed to a long and used only as the key for the lookup below.
            long fk300006 = cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, "FK300006", 1)));

            string admitQ1v = this.GetMHRS_Admit_Q1v(fk300006);

            // Any non-empty lookup result, or any FK302222 value other than "1", leads to the
            // not-applicable key.
            if (admitQ1v.Length == 0 && cCommonMethods.GetFieldValidValue(fieldElement) == "1")
            {
                IMessage message = new cMessage(eMessageType.Warning, "Q1v_002900", "Q1v_002900", "Suspicious Q1v DSM -  Not applicable. Q1v coded as 1 on Change in Status, Quarterly or Discharge Assessment when corresponding Admission Assessment has a provisional DSM-5 diagnosis.");

                message.MessageFields.Include(new cMessageField(fieldElement));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("Q1v_002900");
            }
        }

        #endregion
    }

    public partial class MHRS_EditMethods2014 : MHRS_EditMethodsBase
    {

        #region DaysAwayFromBedPreviousFiscalYear_X131_002680

        /// <summary>
        /// For type S records, requires X131 when X130 is above zero and the adjusted years of CC1
        /// and X80 differ. The adjustment applied to each date is described in the comment further
        /// down.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002680(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "S")
            {
                return;
            }

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK302407", 1); // X130 Days Away
            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK302408", 1); // X131 Days Away Previous
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK302405", 1); // CC1 Date Stay Began
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK300401", 1); // X80 Discharge Date

            string dischargeDate = cCommonMethods.GetFieldValidValue(fieldElement3);
            string daysAway = cCommonMethods.GetFieldValidValue(fieldElement0);
            string daysAwayPrevious = cCommonMethods.GetFieldValidValue(fieldElement1);

            // Each date is parsed here for its year, then parsed again below for its month. Both
            // reads must see the same field values.
            int dischargeDateYear = cCommonMethods.ParseDateTime(dischargeDate).Year;
            int daysAwayYear = cCommonMethods.ParseDateTime(cCommonMethods.GetFieldValidValue(fieldElement2)).Year;

            // The month of each date decides its own adjustment. When that month is January to
            // March, that date's year is lowered by one before the two years are compared.
            // For example, a stay that began on 10 February 2015 with a discharge on 1 June 2015
            // compares 2014 with 2015, so the dates are treated as falling in different years.
            if (cCommonMethods.ParseDateTime(cCommonMethods.GetFieldValidValue(fieldElement2)).Month <= 3)
            {
                daysAwayYear--;
            }

            if (cCommonMethods.ParseDateTime(dischargeDate).Month <= 3)
            {
                dischargeDateYear--;
            }

            // All three parts must hold: X130 parses above zero, the adjusted years differ, and
            // X131 is blank. For example, a stay starting on 1 April 2014 and a discharge on 15
            // January 2015 both adjust to 2014, so no error is raised even though the calendar
            // years differ.
            if (cCommonMethods.ParseInteger(daysAway) > 0
                && dischargeDateYear != daysAwayYear
                && daysAwayPrevious.Length == 0)
            {
                IMessage message = new cMessage(eMessageType.Error, "X131_002680", "X131_002680", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year cannot be blank if X130 > 0 and CC1 Date Stay Began and X80 Discharge Date occur in different fiscal years.");
                message.MessageFields.Include(new cMessageField(fieldElement0));
                message.MessageFields.Include(new cMessageField(fieldElement1));
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002680");
            }
        }

        #endregion

        #region DaysAwayFromBedPreviousFiscalYear_X131_002690

        /// <summary>
        /// Mirrors the 002680 edit for type S records. It raises an error when the adjusted years
        /// of CC1 and X80 match and X131 is filled.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002690(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "S")
            {
                return;
            }

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK302407", 1); // X130 Days Away
            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK302408", 1); // X131 Days Away Previous
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK302405", 1); // CC1 Date Stay Began
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK300401", 1); // X80 Discharge Date

            string dischargeDate = cCommonMethods.GetFieldValidValue(fieldElement3);
            string daysAway = cCommonMethods.GetFieldValidValue(fieldElement0);
            string daysAwayPrevious = cCommonMethods.GetFieldValidValue(fieldElement1);

            int dischargeDateYear = cCommonMethods.ParseDateTime(dischargeDate).Year;
            int daysAwayYear = cCommonMethods.ParseDateTime(cCommonMethods.GetFieldValidValue(fieldElement2)).Year;

            // Same month adjustment as the 002680 edit. Keep the two in step so that the rules
            // stay mutually exclusive on the year test.
            if (cCommonMethods.ParseDateTime(cCommonMethods.GetFieldValidValue(fieldElement2)).Month <= 3)
            {
                daysAwayYear--;
            }

            if (cCommonMethods.ParseDateTime(dischargeDate).Month <= 3)
            {
                dischargeDateYear--;
            }

            // For example, a stay starting on 20 November 2014 and a discharge on 5 March 2015
            // both adjust to 2014. If X130 and X131 are both filled, the error fires. Here X130
            // only needs to be non-empty, whereas the 002680 edit requires it to parse above zero.
            if (dischargeDateYear == daysAwayYear
                && daysAway.Length > 0
                && daysAwayPrevious.Length != 0)
            {
                IMessage message = new cMessage(eMessageType.Error, "X131_002690", "X131_002690", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year must be blank if CC1 Date Stay Began and X80 Discharge Date occur in the same fiscal year.");
                message.MessageFields.Include(new cMessageField(fieldElement0));
                message.MessageFields.Include(new cMessageField(fieldElement1));
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002690");
            }
        }

        #endregion

        #region DaysAwayFromBedPreviousFiscalYear_X131_002700

        /// <summary>
        /// For type D records, raises an error when X131 is filled and the year GetFiscalYear gives
        /// for the latest prior A1 date matches the year it gives for CC1.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002700(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "D")
            {
                return;
            }

            string lastAssessmentRefDate = string.Empty;
            // Both year values start at 0 and stay 0 when their date fails IsDate.
            int lastAssessmentRefFY = 0;
            int currentAssessmentRefFY = 0;

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK300006", 1);
            // The current record key and this record's A1 are passed together with the patient
            // key, so the lookup can place this record among the patient's other assessments.
            long currentRecordKey = module.ModuleDataAccess.RecordKey;

            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK300601", 1); // A1 Assessment Reference Date
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK302408", 1); // X131 Days Away Previous
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK302405", 1); // CC1 Date Stay Began

            string daysAwayPrevious = cCommonMethods.GetFieldValidValue(fieldElement2);

            lastAssessmentRefDate = this.GetMHRSLatestA1(cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(fieldElement0)), currentRecordKey, cCommonMethods.GetFieldValidValue(fieldElement1));

            if (cCommonMethods.IsDate(lastAssessmentRefDate))
            {
                lastAssessmentRefFY = cCommonMethods.GetFiscalYear(lastAssessmentRefDate);
            }

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(fieldElement3)))
            {
                currentAssessmentRefFY = cCommonMethods.GetFiscalYear(cCommonMethods.GetFieldValidValue(fieldElement3));
            }

            // If neither date is valid, both values remain 0 and compare equal, so a filled X131
            // still raises the error. The 002710 edit guards against this case with its checks for
            // values above 0.
            if (daysAwayPrevious.Length > 0 && lastAssessmentRefFY == currentAssessmentRefFY)
            {
                IMessage message = new cMessage(eMessageType.Error, "X131_002700", "X131_002700", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year must be blank if A1 Assessment Reference Date of the patient's last assessment and X80 Discharge Date occur in the same fiscal year.");
                // Only X131 and CC1 are attached. The A1 value and the looked-up date are not
                // listed on the message.
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002700");
            }
        }

        #endregion

        #region DaysAwayFromBedPreviousFiscalYear_X131_002710

        /// <summary>
        /// The counterpart of the 002700 edit for type D records. It requires X131 when X130 is
        /// above zero and the latest prior A1 falls in a different fiscal year from CC1.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002710(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "D")
            {
                return;
            }

            string lastAssessmentRefDate = string.Empty;
            int lastAssessmentRefFY = 0;
            int currentAssessmentRefFY = 0;

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK300006", 1);
            long currentRecordKey = module.ModuleDataAccess.RecordKey;

            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK300601", 1); // A1 Assessment Reference Date
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK302407", 1); // X130 Days Away
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK302408", 1); // X131 Days Away Previous
            IFieldElement fieldElement4 = cCommonMethods.GetFieldElement(module, "FK302405", 1); // CC1 Date Stay Began

            string daysAwayPrevious = cCommonMethods.GetFieldValidValue(fieldElement3);
            // X130 is parsed to an integer once, here, instead of inside the condition as the
            // 002680 edit does.
            int daysAway = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(fieldElement2));

            lastAssessmentRefDate = this.GetMHRSLatestA1(cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(fieldElement0)), currentRecordKey, cCommonMethods.GetFieldValidValue(fieldElement1));

            if (cCommonMethods.IsDate(lastAssessmentRefDate))
            {
                lastAssessmentRefFY = cCommonMethods.GetFiscalYear(lastAssessmentRefDate);
            }

            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(fieldElement4)))
            {
                currentAssessmentRefFY = cCommonMethods.GetFiscalYear(cCommonMethods.GetFieldValidValue(fieldElement4));
            }

            // The checks that both values are above 0 mean an unparseable date on either side
            // keeps this edit not applicable. For example, years 2014 and 2015 with X130 = 5 and a
            // blank X131 raise the error, while 2014 and 0 do not.
            if (string.IsNullOrEmpty(daysAwayPrevious)
                && daysAway > 0
                && lastAssessmentRefFY != currentAssessmentRefFY
                && lastAssessmentRefFY > 0
                && currentAssessmentRefFY > 0)
            {
                IMessage message = new cMessage(eMessageType.Error, "X131_002710", "X131_002710", "`Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year cannot be blank if X130 > 0 and A1 Assessment Reference Date of the patient's last assessment and X80 Discharge Date occur in different fiscal years.");

                // X130, X131 and CC1 are attached; the A1 field used for the lookup is not.
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                message.MessageFields.Include(new cMessageField(fieldElement4));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002710");
            }
        }

        #endregion

        #region DaysAwayFromBedPreviousFiscalYear_X131_002560

        /// <summary>
        /// For type Q and C records, requires X131 when X130 is above zero and the fiscal year of
        /// the latest prior A1 differs from that of this record's A1.
        /// </summary>
        public override void DaysAwayFromBedPreviousFiscalYear_X131_002560(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            if (recordType != "Q" && recordType != "C")
            {
                return;
            }

            string lastAssessmentRefDate = string.Empty;
            int lastAssessmentRefFY = 0;
            int currentAssessmentRefFY = 0;

            IFieldElement fieldElement0 = cCommonMethods.GetFieldElement(module, "FK300006", 1);
            long currentRecordKey = module.ModuleDataAccess.RecordKey;

            IFieldElement fieldElement1 = cCommonMethods.GetFieldElement(module, "FK300601", 1); // A1 Assessment Reference Date
            IFieldElement fieldElement2 = cCommonMethods.GetFieldElement(module, "FK302407", 1); // X130 Days Away
            IFieldElement fieldElement3 = cCommonMethods.GetFieldElement(module, "FK302408", 1); // X131 Days Away Previous

            string daysAway = cCommonMethods.GetFieldValidValue(fieldElement2);
            string daysAwayPrevious = cCommonMethods.GetFieldValidValue(fieldElement3);

            lastAssessmentRefDate = this.GetMHRSLatestA1(cCommonMethods.ParseLong(cCommonMethods.GetFieldValidValue(fieldElement0)), currentRecordKey, cCommonMethods.GetFieldValidValue(fieldElement1));

            if (cCommonMethods.IsDate(lastAssessmentRefDate))
            {
                lastAssessmentRefFY = cCommonMethods.GetFiscalYear(lastAssessmentRefDate);
            }

            // The current year comes from this record's own A1 (FK300601), not from CC1 as in the
            // 002700 and 002710 edits.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(fieldElement1)))
            {
                currentAssessmentRefFY = cCommonMethods.GetFiscalYear(cCommonMethods.GetFieldValidValue(fieldElement1));
            }

            // The same five-part test as the 002710 edit. Both years must be above 0, so a missing
            // or invalid A1 on either side leads to the not-applicable key.
            if (string.IsNullOrEmpty(daysAwayPrevious)
                && cCommonMethods.ParseInteger(daysAway) > 0
                && lastAssessmentRefFY != currentAssessmentRefFY
                && lastAssessmentRefFY > 0
                && currentAssessmentRefFY > 0)
            {
                IMessage message = new cMessage(eMessageType.Error, "X131_002560", "X131_002560", "Invalid X131 Days Away from Bed in Previous Fiscal Year. X131 Days Away from Bed in Previous Fiscal Year cannot be blank if X130 > 0 and A1 Assessment Reference Dates of patient's current and last assessments are in different fiscal years.");

                // Only X130 and X131 are attached, even though the two A1 dates decide the
                // outcome.
                message.MessageFields.Include(new cMessageField(fieldElement2));
                message.MessageFields.Include(new cMessageField(fieldElement3));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("X131_002560");
            }
        }

        #endregion
    }
}
