/*
 * Adjusts the 2020 edit rules for 2021 by accepting institution code 69698 in two places: the list
 * tested by CheckInstitutions_61999 and the A1T group of M-05-60_Q. The 60D transfer rules are
 * overridden to report under _2021 keys, and because they call the virtual check they use the list
 * in this class. Other rules, including M-08-65 and the 66999 checks, come from
 * MADE_EditMethods2020 as they are.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public class MADE_EditMethods2021 : MADE_EditMethods2020
    {

        internal MADE_EditMethods2021() : base()
        {
        }

        /// <summary>
        /// Returns true when the first field is in the list and the second is not "9999". For
        /// example, 69698 with 1234 gives true and 69698 with 9999 gives false.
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

        #region "2021"

        /// <summary>
        /// The destination institution is the first argument. A true result creates M-05-60D_2021;
        /// otherwise that key is recorded as not applicable.
        /// </summary>
        public override void TransferTo_M05_60_D(IMessages messages, IFieldEdit transferTo, IFieldEdit institutionTo)
        {
            if (CheckInstitutions_61999(institutionTo, transferTo))
            {
                messages.Create(
                    "M-05-60D_2021",
                    transferTo, institutionTo);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-05-60D_2021");
            }
        }

        /// <summary>
        /// The first matching branch sets the sub-rule ID, so a code that fits several tests takes
        /// the earliest one. When none matches, the base ID M-05-60_Q is recorded as not
        /// applicable.
        /// </summary>
        public override void TransferTo_M05_60_Q(IMessages messages, IFieldEdit institutionTo, IFieldEdit dispositionCode)
        {
            string editRuleID = "M-05-60_Q";
            bool found = false;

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

            // A1T codes expect disposition 40. A 69698 destination matches no earlier test, so
            // 69698 with disposition 30 is reported as Q_6 and with 40 is not applicable.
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

            // Destination 63999 is tested before any set and accepts 04 or 40.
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
                // The prefix tests rely on Left(2) of the destination field, and 61999 is left out
                // here because A1B catches it earlier.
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
                // Create gets the numbered sub-rule ID along with the base ID and both fields.
                messages.Create(editRuleID, "M-05-60_Q", "", 0, institutionTo, dispositionCode);
            }
            else
            {
                messages.AddNotApplicableMessageKey(editRuleID);
            }
        }

        /// <summary>
        /// This is the source-side 60D rule, using this class's 61999 list and reporting under
        /// M-04-60D_2021.
        /// </summary>
        public override void TransferFrom_M04_60_D(IMessages messages, IFieldEdit transferFrom, IFieldEdit institutionFrom)
        {
            if (CheckInstitutions_61999(institutionFrom, transferFrom))
            {
                messages.Create(
                    "M-04-60D_2021",
                    transferFrom, institutionFrom);
            }
            else
            {
                messages.AddNotApplicableMessageKey("M-04-60D_2021");
            }
        }
        #endregion "2021"

    }
}
