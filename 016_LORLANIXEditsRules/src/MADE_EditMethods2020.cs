/*
 * Applies the 2020 edit rules on top of MADE_EditMethods2019. It replaces the institution-list
 * checks and the ALC reason to diagnosis table, and it redefines several transfer rules so they
 * report under 2020 keys. Each rule evaluates one or two IFieldEdit values, then calls either
 * messages.Create with a rule ID and the fields involved or messages.AddNotApplicableMessageKey
 * with that ID. The M-08-65 rule walks the reason and diagnosis lists, asking
 * CheckALCReason_Diagnosis whether any diagnosis fits a reason. M-05-60_Q sorts the destination
 * institution into code groups and checks it against the disposition code tied to that group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class MADE_EditMethods2020 : MADE_EditMethods2019
    {

        internal MADE_EditMethods2020() : base()
        {
        }

        /// <summary>
        /// Returns true for a listed first field paired with any second field other than "9999".
        /// The list in MADE_EditMethods2019 includes 69898 and this one does not, so 69898 here
        /// returns false; that code is tested by InstitutionFrom_04_04_B and InstitutionTo_05_04_E
        /// instead.
        /// </summary>
        protected override bool CheckInstitutions_61999(IFieldEdit renvavanInst, IFieldEdit mbInst)
        {
            // Check if correct combination of RENVAVAN Institution and MB Institution exist
            if (renvavanInst.ValidateValue == "61999" ||
                renvavanInst.ValidateValue == "62996" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69399" ||
                renvavanInst.ValidateValue == "69496" ||
                renvavanInst.ValidateValue == "69497" ||
                renvavanInst.ValidateValue == "69498" ||
                renvavanInst.ValidateValue == "69599" ||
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
        /// The list holds second-field codes that are acceptable with 66999 and is rebuilt on every
        /// call. For example, 66999 with 9950 returns false, 66999 with 1000 returns true, and any
        /// first field other than 66999 returns false.
        /// </summary>
        protected override bool CheckInstitutions_66999(IFieldEdit renvavanInst, IFieldEdit mbInst)
        {
            var mentalHealthSupportUnits = new List<string> {
                "9999",
                "9910",
                "9920",
                "9930",
                "9940",
                "9950",
                "9960",
                "9961",
                "9962",
                "9963",
                "9970",
                "9971",
                "9972"
            };

            // Check if correct combination of RENVAVAN Institution and MB Institution exist
            if (renvavanInst.ValidateValue == "66999" && !mentalHealthSupportUnits.Contains(mbInst.ValidateValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the numeric reason to the code or codes it accepts and returns true only on an
        /// exact string match against the whole diagnosis value. Any reason number without a case
        /// returns false, including whatever ParseInteger yields for text when that is not a listed
        /// number.
        /// </summary>
        protected override bool CheckALCReason_Diagnosis(IFieldEdit alcReason, IFieldEdit diagnosisCode)
        {
            // alc reason and diagnosis code have to be in the following combinations:
            // 11 - {Z752}
            // 12/13/34/35/36/38/51/54/55/56 - {Z751} 
            // 14/44 - {Z742} 
            // 21/22/23/24/25/26/27/28/29 - {Z752} 
            // 31/62 - {Z762} 
            // 32/33/37/39/65 - {Z598} 
            // 41/61 - {Z755} 
            // 42 - {Z590, Z598} 
            // 43/66 - {Z748} 
            // 45/48/63/64 - {Z764} 
            // 46 - {Z762. Z763} 
            // 47 - {Z591}
            // 53 - {Z653} 
            // 57/58 - {Z752}
            // 59 - {Z753} 
            // 60/67 - {Z754} 
            // 68 - {Z763}

            int alcReasonInt = cCommonMethods.ParseInteger(alcReason.ValidateValue);
            // The code is compared whole, so a longer value such as Z7520 does not match Z752
            // here.
            string diagCode = diagnosisCode.ValidateValue;

            bool result = false;

            // Several reasons share one case block. For example, 57 falls through to the Z752
            // test, so reason 57 with Z752 returns true and with Z751 returns false.
            switch (alcReasonInt)
            {
                case 11:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 57:
                case 58:
                    if (diagCode == "Z752")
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
                    if (diagCode == "Z751")
                    {
                        result = true;
                    }

                    break;
                case 14:
                case 44:
                    if (diagCode == "Z742")
                    {
                        result = true;
                    }

                    break;
                case 31:
                case 62:
                    if (diagCode == "Z762")
                    {
                        result = true;
                    }

                    break;
                case 32:
                case 33:
                case 37:
                case 39:
                case 65:
                    if (diagCode == "Z598")
                    {
                        result = true;
                    }

                    break;
                case 41:
                case 61:
                    if (diagCode == "Z755")
                    {
                        result = true;
                    }

                    break;
                // Reason 42 accepts either of two codes, and Z598 also fits the 32/33/37/39/65
                // group.
                case 42:
                    if (diagCode == "Z590" || diagCode == "Z598")
                    {
                        result = true;
                    }

                    break;
                case 43:
                case 66:
                    if (diagCode == "Z748")
                    {
                        result = true;
                    }

                    break;
                case 45:
                case 48:
                case 63:
                case 64:
                    if (diagCode == "Z764")
                    {
                        result = true;
                    }

                    break;
                // Reason 46 accepts Z762 or Z763, while 31/62 accept only Z762 and 68 accepts only
                // Z763.
                case 46:
                    if (diagCode == "Z762" || diagCode == "Z763")
                    {
                        result = true;
                    }

                    break;
                case 47:
                    if (diagCode == "Z591")
                    {
                        result = true;
                    }

                    break;
                case 53:
                    if (diagCode == "Z653")
                    {
                        result = true;
                    }

                    break;
                case 59:
                    if (diagCode == "Z753")
                    {
                        result = true;
                    }

                    break;
                case 60:
                case 67:
                    if (diagCode == "Z754")
                    {
                        result = true;
                    }

                    break;
                case 68:
                    if (diagCode == "Z763")
                    {
                        result = true;
                    }

                    break;
            }

            // There is no default branch, so result stays false for any reason number without a
            // case.
            return result;
        }

        #region "2020"

        /// <summary>
        /// occurrenceNumber is 1-based. A positive value checks only alcReasons[occurrenceNumber -
        /// 1] and must not exceed the list's count, zero checks every reason in order, and a
        /// negative value does nothing.
        /// </summary>
        public override void ALCReasonCode_M_08_65(IMessages messages, int occurrenceNumber, List<IFieldEdit> alcReasons, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckALCReasonCode_M_08_65(messages, alcReasons[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                // The loop stops after the first reason that produces a message, so it yields at
                // most one M-08-65 message, while each earlier fitting reason adds a
                // not-applicable key.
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
        /// Returns true only when it created a message. An empty reason returns false without
        /// touching messages, so a blank entry neither raises nor clears the rule.
        /// </summary>
        private bool CheckALCReasonCode_M_08_65(IMessages messages, IFieldEdit alcReason, List<IFieldEdit> diagnosisCodes)
        {
            if (alcReason.ValidateValue == "")
            {
                return false;
            }

            // Check alc reason and diagnosis matches
            bool valid = false;
            // One fitting diagnosis anywhere in the list is enough. CheckALCReason_Diagnosis is
            // virtual, so the most derived override decides what fits.
            foreach (IFieldEdit diagnosisCode in diagnosisCodes)
            {
                if (CheckALCReason_Diagnosis(alcReason, diagnosisCode))
                {
                    valid = true;
                    break;
                }
            }

            if (valid == false)
            {
                // The message cites the first diagnosis code, so diagnosisCodes must hold at least
                // one entry whenever a non-empty reason is checked.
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
        /// Flags institutionFrom "69898" paired with any transfer value other than "9999" and
        /// "8002". For example, 69898 with 9999 is not applicable, and 69898 with 1234 creates
        /// M-04-60B.
        /// </summary>
        public override void InstitutionFrom_04_04_B(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if ("69898" == institutionFrom.ValidateValue && ("9999" != transferFrom.ValidateValue && "8002" != transferFrom.ValidateValue))
            {
                messages.Create("M-04-60B", transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60B");
            }
        }

        /// <summary>
        /// Applies the same 69898 test to the destination fields and reports it under M-05-60E.
        /// </summary>
        public override void InstitutionTo_05_04_E(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if ("69898" == institutionTo.ValidateValue && ("9999" != transferTo.ValidateValue && "8002" != transferTo.ValidateValue))
            {
                messages.Create("M-05-60E", transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60E");
            }
        }

        /// <summary>
        /// Runs the same flow as the inherited rule, but through this class's
        /// CheckInstitutions_61999 list, and reports under the _2020 key.
        /// </summary>
        public override void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_61999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60D_2020",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60D_2020");
            }
        }
        public override void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_61999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60D_2020",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60D_2020");
            }
        }

        /// <summary>
        /// Calls CheckInstitutions_66999 with the destination institution first. A 66999
        /// destination with a transfer value outside the listed units creates M-05-60M_2020.
        /// </summary>
        public override void TransferTo_M05_60_M(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_66999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60M_2020",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60M_2020");
            }
        }

        /// <summary>
        /// Only the first matching branch applies, so branch order decides the sub-rule ID when a
        /// code fits more than one test. For example, 61999 is in A1B and is reported as Q_2 before
        /// the "61" prefix test, which also excludes it explicitly.
        /// </summary>
        public override void TransferTo_M05_60_Q(IMessages messages, IFieldEdit institutionTo, IFieldEdit dispositionCode)
        {
            string editRuleID = "M-05-60_Q";
            bool found = false;

            // Each set names destination codes that require one disposition: A1B needs 04, A1C 10,
            // A1D2E 20, A1S 30, A1T 40 and A1U 90. The sets are rebuilt on every call.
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
                "69398",
                "69496",
                "69497",
                "69498",
                "69499",
                "69499"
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
                "69699"
            };

            var A1U = new HashSet<string>
            {
                "69599",
                "69798"
            };

            // Destination 63999 accepts either 04 or 40, and any other disposition gives Q_1; e.g.
            // 63999 with 10 gives Q_1.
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
                // This branch is reached when the destination is in A1C or its Left(2) is "60" and
                // the disposition is not 10. For example, destination 60999 with disposition 20
                // ends here.
                editRuleID = "M-05-60_Q_3";
                found = true;
            }
            else if ((A1D2E.Contains(institutionTo.ValidateValue) ||
                (institutionTo.Left(2) == "61" && institutionTo.ValidateValue != "61999") ||
                institutionTo.Left(2) == "68") && dispositionCode.ValidateValue != "20")
            {
                // The "61" prefix excludes 61999 because A1B already catches that code; "68"
                // prefixed codes also join this group.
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

            // When no branch matched, editRuleID still holds the base ID M-05-60_Q, so the
            // not-applicable key is the base ID rather than a numbered sub-rule.
            if (found)
            {
                // Create receives both the numbered sub-rule ID and the base ID M-05-60_Q.
                messages.Create(editRuleID, "M-05-60_Q", "", 0, institutionTo, dispositionCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey(editRuleID);
            }
        }

        /// <summary>
        /// This is the source-side counterpart of TransferTo_M05_60_M, with institutionFrom as the
        /// first check argument; a true result creates M-04-60M_2020.
        /// </summary>
        public override void TransferFrom_M04_60_M(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_66999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60M_2020",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60M_2020");
            }
        }

        #endregion "2020"

    }
}
