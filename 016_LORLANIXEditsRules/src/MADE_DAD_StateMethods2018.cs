/*
 * Overrides a set of field-state rules from MADE_DAD_StateMethods2015. Each method looks at the
 * province code and the values of related fields, then returns a cStateResult that enables or
 * disables one field, identified by a fixed key. The methods share no state and can be called in
 * any order. Any rule not overridden here keeps the base class behaviour.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_StateMethods2018 : MADE_DAD_StateMethods2015
    {
        /// <summary>
        /// Being internal, it can only be created from inside this assembly; it just runs the base
        /// constructor.
        /// </summary>
        internal MADE_DAD_StateMethods2018() : base() { }

        /// <summary>
        /// Enables the field only for "MB" with entry code "E" and institution type "A", "1" or
        /// "5"; for example "MB", "5", "E" gives Enable, while "MB", "2", "E" gives Disable. Every
        /// comparison is an exact, case-sensitive string match.
        /// </summary>
        public override IStateResult MADE_ERArrivalDate(string provinceCode, IFieldEdit entryCode, IFieldEdit institutionNumber, string institutionType)
        {
            if ((provinceCode == "MB") && (institutionType == "A") && (entryCode.ValidateValue == "E"))
            {
                // Manitoba type "A" emergency entries are checked before the type "1"/"5" branch.
                return new cStateResult("FK10604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (provinceCode == "MB" && (institutionType == "1" || institutionType == "5") && entryCode.ValidateValue == "E")
            {
                return new cStateResult("FK10604", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK10604", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Unlike the arrival date rule, type "A" is not accepted here, so "MB", "A", "E" gives
        /// Disable.
        /// </summary>
        public override IStateResult MADE_ERArrivalTime(string provinceCode, IFieldEdit entryCode, IFieldEdit institutionNumber, string institutionType)
        {
            if (provinceCode == "MB" && (institutionType == "1" || institutionType == "5") && entryCode.ValidateValue == "E")
            {
                return new cStateResult("FK10605", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else
            {
                return new cStateResult("FK10605", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
        }

        /// <summary>
        /// Always disables the field, whatever the inputs, in place of the base rule.
        /// </summary>
        public override IStateResult MADE_Gestation(string provinceCode, List<IFieldEdit> patientServices, IFieldEdit abstractType, IFieldEdit entryCode)
        {
            return new cStateResult("FK12116", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult MADE_TransferFromFacility(string provinceCode, IFieldEdit institutionFrom)
        {
            // Because || short-circuits, a province other than "MB" returns before
            // ValidateValue.Length is read; an empty value disables the field.
            if (provinceCode != "MB" || institutionFrom.ValidateValue.Length == 0)
            {
                return new cStateResult("FK10606", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else
            {
                return new cStateResult("FK10606", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
        }

        public override IStateResult MADE_TransferToFacility(string provinceCode, IFieldEdit dispositionCode, IFieldEdit institutionTo)
        {
            // Uses the same gate as the transfer-from rule; past it, every branch below returns
            // Enable.
            if (provinceCode != "MB" || institutionTo.ValidateValue.Length == 0)
            {
                return new cStateResult("FK10607", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (dispositionCode.ValidateValue == "01" || dispositionCode.ValidateValue == "02")
            {
                //Neonate ICU and New Born Nursery
                switch (institutionTo.ValidateValue)
                {
                    case "61999":
                    case "62999":
                    case "69899":
                    case "69799":
                    case "69699":
                    case "69599":
                    case "69499":
                    case "69399":
                        return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);

                    default:
                        return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            else
            {
                return new cStateResult("FK10607", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

        }

        public override IStateResult MADE_Autopsy(string provinceCode, IFieldEdit dispositionCode)
        {
            // Together with "09", these codes enable the field: "MB" with "73" gives Enable, while
            // "MB" with "75" gives Disable.
            var dspList = new List<string> { "72", "73", "74" };

            if (provinceCode == "MB")
            {
                if (dspList.Contains(dispositionCode.ValidateValue) || dispositionCode.ValidateValue == "09")
                {
                    return new cStateResult("FK10610", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }

            // Reached when the province is not "MB" or the disposition code is not one of the four
            // listed codes.
            return new cStateResult("FK10610", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

    }
}
