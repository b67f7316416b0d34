/*
 * Sets the 2022 edit rules over MADE_EditMethods2021. The 61999 institution list includes 69395
 * and 69591, those codes also sit in A1B for M-05-60_Q, and the ALC reason to diagnosis test
 * compares code prefixes rather than whole values. ALCReasonCode_M_08_65 and its helper are
 * redefined here with the same flow as in MADE_EditMethods2020, and they reach the prefix-based
 * test through the virtual CheckALCReason_Diagnosis. The 60D transfer rules report under _2022
 * keys.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class MADE_EditMethods2022 : MADE_EditMethods2021
    {

        internal MADE_EditMethods2022() : base()
        {
        }

        /// <summary>
        /// Returns true for a listed first field with any second field except "9999". For example,
        /// 69591 with 1234 gives true and 69591 with 9999 gives false.
        /// </summary>
        protected override bool CheckInstitutions_61999(IFieldEdit renvavanInst, IFieldEdit mbInst)
        {
            // Check if correct combination of RENVAVAN Institution and MB Institution exist
            if (renvavanInst.ValidateValue == "61999" ||
                renvavanInst.ValidateValue == "62996" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69395" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69496" ||
                renvavanInst.ValidateValue == "69497" ||
                renvavanInst.ValidateValue == "69498" ||
                renvavanInst.ValidateValue == "69591" ||
                renvavanInst.ValidateValue == "69599" ||
                renvavanInst.ValidateValue == "69698" ||
                renvavanInst.ValidateValue == "69699" ||
                renvavanInst.ValidateValue == "69798" ||
                renvavanInst.ValidateValue == "69799" ||
                renvavanInst.ValidateValue == "69899" ||
                renvavanInst.ValidateValue == "69999"
                )
            {
                if (mbInst.ValidateValue != "9999")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes 3-, 4- and 5-character Left prefixes of the diagnosis and compares each case
        /// against the prefix of matching length, so extra trailing characters do not prevent a
        /// match. For example, reason 12 with a code whose Left(4) is Z751 returns true. Reasons
        /// without a case return false.
        /// </summary>
        protected override bool CheckALCReason_Diagnosis(IFieldEdit alcReason, IFieldEdit diagnosisCode)
        {
            int alcReasonInt = cCommonMethods.ParseInteger(alcReason.ValidateValue);
            // All three prefixes are computed up front, although each case reads only one of them.
            string diagnosisCode3 = diagnosisCode.Left(3);
            string diagnosisCode4 = diagnosisCode.Left(4);
            string diagnosisCode5 = diagnosisCode.Left(5);

            bool result = false;

            // Reasons 21 to 29 need Z7520, while 11, 57 and 58 need Z7529, so the five-character
            // prefix tells apart codes that share Z752.
            switch (alcReasonInt)
            {
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                    if (diagnosisCode5 == "Z7520")
                    {
                        result = true;
                    }
                    break;
                case 11:
                case 57:
                case 58:
                    if (diagnosisCode5 == "Z7529")
                    {
                        result = true;
                    }
                    break;
                case 12:
                case 13:
                case 34:
                case 35:
                case 36:
                case 38:
                case 51:
                case 54:
                case 55:
                case 56:
                    if (diagnosisCode4 == "Z751")
                    {
                        result = true;
                    }
                    break;
                case 14:
                case 44:
                    if (diagnosisCode4 == "Z742")
                    {
                        result = true;
                    }
                    break;
                case 31:
                case 62:
                    if (diagnosisCode4 == "Z762")
                    {
                        result = true;
                    }
                    break;
                case 32:
                case 33:
                case 37:
                case 39:
                case 65:
                    if (diagnosisCode4 == "Z598")
                    {
                        result = true;
                    }
                    break;
                case 41:
                case 61:
                    if (diagnosisCode4 == "Z755")
                    {
                        result = true;
                    }
                    break;
                // Reason 42 accepts only Z590 here, so a Z598 diagnosis does not fit it; Z598 fits
                // reasons 32, 33, 37, 39 and 65.
                case 42:
                    if (diagnosisCode4 == "Z590")
                    {
                        result = true;
                    }
                    break;
                case 43:
                case 66:
                    if (diagnosisCode4 == "Z748")
                    {
                        result = true;
                    }
                    break;
                case 45:
                case 48:
                case 63:
                case 64:
                    if (diagnosisCode4 == "Z764")
                    {
                        result = true;
                    }
                    break;
                case 46:
                    if (diagnosisCode4 == "Z762" || diagnosisCode4 == "Z763")
                    {
                        result = true;
                    }
                    break;
                case 47:
                    if (diagnosisCode4 == "Z591")
                    {
                        result = true;
                    }
                    break;
                case 53:
                    if (diagnosisCode4 == "Z653")
                    {
                        result = true;
                    }
                    break;
                case 59:
                    if (diagnosisCode4 == "Z753")
                    {
                        result = true;
                    }
                    break;
                // Reasons 60 and 67 need the five-character prefix Z7540, so a code whose Left(4)
                // is Z754 but whose Left(5) differs does not fit.
                case 60:
                case 67:
                    if (diagnosisCode5 == "Z7540")
                    {
                        result = true;
                    }
                    break;
                case 68:
                    if (diagnosisCode4 == "Z763")
                    {
                        result = true;
                    }
                    break;
                // Reason 49 accepts any diagnosis whose three-character prefix is in one of five
                // groups. For example, a code starting Z59 fits and one starting Z60 does not. The
                // list is built only when this case runs.
                case 49:
                    var z7Codes = new List<string> { "Z74", "Z75", "Z76", "Z65", "Z59" };
                    if (z7Codes.Contains(diagnosisCode3))
                    {
                        result = true;
                    }
                    break;
            }

            return result;
        }

        #region "2022"

        /// <summary>
        /// A positive occurrenceNumber is 1-based and picks one reason, zero checks all reasons
        /// until the first message, and a negative value does nothing. Each check runs against the
        /// whole diagnosis list.
        /// </summary>
        public override void ALCReasonCode_M_08_65(IMessages messages, int occurrenceNumber, List<IFieldEdit> alcReasons, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckALCReasonCode_M_08_65(messages, alcReasons[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit alcReason in alcReasons)
                {
                    if (CheckALCReasonCode_M_08_65(messages, alcReason, diagnosisCodes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when it created a message, which is what stops the caller's loop. A
        /// blank reason returns false with neither a message nor a not-applicable key.
        /// </summary>
        private bool CheckALCReasonCode_M_08_65(IMessages messages, IFieldEdit alcReason, List<IFieldEdit> diagnosisCodes)
        {
            if (alcReason.ValidateValue == "")
            {
                return false;
            }

            // Check alc reason and diagnosis matches
            bool valid = false;
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                // This virtual call resolves to the prefix-based override in this class, unless a
                // subclass replaces it.
                if (CheckALCReason_Diagnosis(alcReason, diagnosisCode))
                {
                    valid = true;
                    break;
                }
            }

            if (valid == false)
            {
                // The message uses the first diagnosis, so the list needs at least one entry
                // whenever a non-blank reason is checked.
                messages.Create("M-08-65", alcReason, diagnosisCodes[0]);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-08-65");
                return false;
            }
        }

        /// <summary>
        /// The destination field goes first to the check, and a true result creates M-05-60D_2022.
        /// </summary>
        public override void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_61999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60D_2022",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60D_2022");
            }
        }

        /// <summary>
        /// The sub-rule ID goes to the first branch that matches; with no match, the base ID is
        /// recorded as not applicable.
        /// </summary>
        public override void TransferTo_M05_60_Q(IMessages messages, IFieldEdit institutionTo, IFieldEdit dispositionCode)
        {
            string editRuleID = "M-05-60_Q";
            bool found = false;

            // Because 69395 and 69591 are in A1B, a destination of either with any disposition
            // other than 04 gives Q_2.
            var A1B = new HashSet<string>
            {
                "61999",
                "69013",
                "69017",
                "69022",
                "69030",
                "69031",
                "69054",
                "69062",
                "69063",
                "69095",
                "69155",
                "69190",
                "69191",
                "69192",
                "69193",
                "69202",
                "69390",
                "69391",
                "69395",
                "69398", 
                "69496",
                "69497",
                "69498",
                "69499",
                "69499",
                "69591"
            };

            var A1C = new HashSet<string>
            {
                "60999",
                "65999",
                "66016",
                "60999",
                "62003",
                "62006",
                "62007",
                "62011",
                "62016",
                "62019",
                "62046",
                "63006",
                "63019",
                "63045",
                "63064",
                "65016",
                "65020",
                "65046",
                "65125"
            };

            var A1D2E = new HashSet<string>
            {
                "67016",
                "69016",
                "69298",
                "69897",
                "69898"
            };

            var A1S = new HashSet<string>
            {
                "64900",
                "66999",
                "69003",
                "69026",
                "69399",
                "69799",
                "69899",
                "69999",
                "65196"
            };

            var A1T = new HashSet<string>
            {
                "62996",
                "62997",
                "62999",
                "69698",
                "69699"
            };

            var A1U = new HashSet<string>
            {
                "69599",
                "69798"
            };

            // Destination 63999 accepts 04 or 40; for example, 63999 with 10 gives Q_1.
            if (institutionTo.ValidateValue == "63999" && (dispositionCode.ValidateValue != "04" && dispositionCode.ValidateValue != "40"))
            {
                editRuleID = "M-05-60_Q_1";
                found = true;
            }
            else if (A1B.Contains(institutionTo.ValidateValue) && dispositionCode.ValidateValue != "04")
            {
                editRuleID = "M-05-60_Q_2";
                found = true;
            }
            else if ((A1C.Contains(institutionTo.ValidateValue) || institutionTo.Left(2) == "60") &&
                (dispositionCode.ValidateValue != "10"))
            {
                editRuleID = "M-05-60_Q_3";
                found = true;
            }
            else if ((A1D2E.Contains(institutionTo.ValidateValue) ||
                (institutionTo.Left(2) == "61" && institutionTo.ValidateValue != "61999") ||
                institutionTo.Left(2) == "68") && dispositionCode.ValidateValue != "20")
            {
                // The Left(2) prefix tests extend this group to "61" and "68" codes, excluding
                // 61999, which A1B catches first.
                editRuleID = "M-05-60_Q_4";
                found = true;
            }
            else if (A1S.Contains(institutionTo.ValidateValue) &&
                    (dispositionCode.ValidateValue != "30"))
            {
                editRuleID = "M-05-60_Q_5";
                found = true;
            }
            else if (A1T.Contains(institutionTo.ValidateValue) &&
                (dispositionCode.ValidateValue != "40"))
            {
                editRuleID = "M-05-60_Q_6";
                found = true;
            }
            else if (A1U.Contains(institutionTo.ValidateValue) &&
                (dispositionCode.ValidateValue != "90"))
            {
                editRuleID = "M-05-60_Q_7";
                found = true;
            }

            if (found)
            {
                // Create receives the numbered sub-rule ID and the base ID M-05-60_Q together with
                // both fields.
                messages.Create(editRuleID, "M-05-60_Q", "", 0, institutionTo, dispositionCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey(editRuleID);
            }
        }

        /// <summary>
        /// This is the source-side 60D rule, checked with institutionFrom first and reported under
        /// M-04-60D_2022.
        /// </summary>
        public override void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_61999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60D_2022",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60D_2022");
            }
        }

        #endregion "2022"

    }
}
