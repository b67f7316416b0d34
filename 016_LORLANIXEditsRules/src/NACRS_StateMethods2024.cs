/*
 * Decides the enabled state and required status of four ambulance fields on a NACRS abstract:
 * arrival date, arrival time, transfer-of-care date and transfer-of-care time. Each override reads
 * the admit-by-ambulance value, the module level, the province, the ED visit indicator and the
 * field's own date or time partner. It returns one cStateResult for its field key at occurrence 1.
 * Every method first disables and clears its field when admit-by-ambulance is "N". Otherwise the
 * field stays enabled, and only its status varies: SystemRequire when the partner field has a
 * value, and None in the other cases.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using static LORLANIX.ClassInterfaces.eFieldEnabled;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Overrides the four ambulance state rules inherited from NACRS_StateMethods2022 and leaves
    /// all other inherited rules unchanged.
    /// </summary>
    public class NACRS_StateMethods2024 : NACRS_StateMethods2022
    {
        /// <summary>
        /// Internal, so only code in this assembly can create it; the cached lookups are passed
        /// straight to the base class.
        /// </summary>
        internal NACRS_StateMethods2024(CachedLookUps cachedLookUps) : base(cachedLookUps) { }

        /// <summary>
        /// Rule for FK30214. ambulatoryModuleLevel and every ValidateValue it reads must be
        /// non-null, because the code calls Contains and Length on them directly.
        /// </summary>
        public override IStateResult NACRS_AmbulanceArrivalDate(
            string provinceCode,
            string ambulatoryCareGroup,

            IFieldEdit admitAmbulance,
            IFieldEdit ambulanceArrivalTime,

            string ambulatoryModuleLevel,
            IFieldEdit edVisitIndicator,
            IFieldEdit ambulanceArrivalDate)
        {
            // This check and the next give the same result, so "N" always disables the field and
            // clears its value, whatever the module level is.
            if (admitAmbulance.ValidateValue == "N" && ambulatoryModuleLevel.Contains("ED"))
            {
                return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            // The match on "ED" is a case-sensitive substring test, so any module level containing
            // those capitals counts as ED.
            if (ambulatoryModuleLevel.Contains("ED"))
            {
                var values = new List<string> { "A", "C", "G" };
                // Example: province "ON", admit value "C", indicator "1" and an empty arrival
                // date. This returns Enable/None even when the arrival time is filled, because
                // this test runs before the SystemRequire test below.
                if (provinceCode == "ON" &&
                    ambulanceArrivalDate.ValidateValue.Length == 0
                    && values.Contains(admitAmbulance.ValidateValue)
                    && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
                }

                // Once a time is entered, the matching date becomes system-required, so the pair
                // gets filled together.
                if (ambulanceArrivalTime.ValidateValue.Length > 0)
                {
                    return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.SystemRequire);
                }

                return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
            }

            // Outside ED levels, any admit value other than "N" leaves the field enabled and
            // optional.
            return new cStateResult(fieldKey: "FK30214", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
        }

        /// <summary>
        /// Rule for FK30215. It mirrors the arrival-date rule, with the roles of date and time
        /// swapped.
        /// </summary>
        public override IStateResult NACRS_AmbulanceArrivalTime(
            string provinceCode,
            string ambulatoryCareGroup,

            IFieldEdit admitAmbulance,
            IFieldEdit ambulanceArrivalDate,

            string ambulatoryModuleLevel,
            IFieldEdit edVisitIndicator,
            IFieldEdit ambulanceArrivalTime)
        {
            if (admitAmbulance.ValidateValue == "N" && ambulatoryModuleLevel.Contains("ED"))
            {
                return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            if (ambulatoryModuleLevel.Contains("ED"))
            {
                var values = new List<string> { "A", "C", "G" };
                // Here the emptiness test is on the arrival time itself, so a blank time under
                // these Ontario conditions stays optional.
                if (provinceCode == "ON" &&
                    ambulanceArrivalTime.ValidateValue.Length == 0
                    && values.Contains(admitAmbulance.ValidateValue)
                    && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
                }

                // An entered arrival date makes the time system-required, which is the reverse of
                // the check in the date rule.
                if (ambulanceArrivalDate.ValidateValue.Length > 0)
                {
                    return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.SystemRequire);
                }

                return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
            }

            return new cStateResult(fieldKey: "FK30215", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
        }

        /// <summary>
        /// Rule for FK30216. Inside ED it follows the arrival pattern. When neither ED test
        /// matches, control falls through to the final Enable/None return instead of a return
        /// inside the block.
        /// </summary>
        public override IStateResult NACRS_AmbulanceTransferDate(
            string provinceCode,
            string ambulatoryCareGroup,

            IFieldEdit ambulanceTransferTime,

            string ambulatoryModuleLevel,
            IFieldEdit edVisitIndicator,
            IFieldEdit admitAmbulance,
            IFieldEdit ambulanceTransfCareDate)
        {
            if (admitAmbulance.ValidateValue == "N")
            {
                if (ambulatoryModuleLevel.Contains("ED"))
                {
                    return new cStateResult(fieldKey: "FK30216", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
                }

                return new cStateResult(fieldKey: "FK30216", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            if (ambulatoryModuleLevel.Contains("ED"))
            {
                var values = new List<string> { "A", "C", "G" };
                if (provinceCode == "ON" &&
                    ambulanceTransfCareDate.ValidateValue.Length == 0
                    && values.Contains(admitAmbulance.ValidateValue)
                    && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult(fieldKey: "FK30216", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
                }

                // A filled transfer time makes the transfer date system-required, but only at ED
                // module levels.
                if (ambulanceTransferTime.ValidateValue.Length > 0)
                {
                    return new cStateResult(fieldKey: "FK30216", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.SystemRequire);
                }
            }

            return new cStateResult(fieldKey: "FK30216", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
        }

        /// <summary>
        /// Rule for FK30217. Its order differs from the other three rules: the partner-date check
        /// runs before the ED and Ontario tests.
        /// </summary>
        public override IStateResult NACRS_AmbulanceTransferTime(
            string provinceCode,
            string ambulatoryCareGroup,

            IFieldEdit ambulanceTransferDate,

            string ambulatoryModuleLevel,
            IFieldEdit edVisitIndicator,
            IFieldEdit admitAmbulance,
            IFieldEdit ambulanceTransfCareTime)
        {
            if (admitAmbulance.ValidateValue == "N")
            {
                if (ambulatoryModuleLevel.Contains("ED"))
                {
                    return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
                }

                return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Disable, fieldStatus: eFieldStatus.None, clearValue: true);
            }

            // Because this check comes first, a filled transfer date makes the time
            // system-required at every module level. It also wins over the Ontario condition
            // below.
            if (ambulanceTransferDate.ValidateValue.Length > 0)
            {
                return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.SystemRequire);
            }

            if (ambulatoryModuleLevel.Contains("ED"))
            {
                var values = new List<string> { "A", "C", "G" };
                // This branch and the return after it both give Enable/None. So within ED, the
                // Ontario condition does not change the result once the date check above has
                // passed.
                if (provinceCode == "ON" &&
                    ambulanceTransfCareTime.ValidateValue.Length == 0
                    && values.Contains(admitAmbulance.ValidateValue)
                    && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
                }

                return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
            }

            // Non-ED levels with no transfer date entered leave the time enabled and optional.
            return new cStateResult(fieldKey: "FK30217", occurrenceNumber: 1, fieldEnabled: Enable, fieldStatus: eFieldStatus.None);
        }
    }
}
