/*
 * Decides, for one group of form fields, whether each field is enabled or disabled, by overriding
 * rules from NACRS_StateMethods2018. Each rule builds a new cStateResult from a field code, the
 * number 1, an enable flag, status None and a boolean that is true in exactly the returns that
 * disable the field. Three rules return null. The four ambulance date and time rules share one
 * pattern: an admitAmbulance value of "N" disables the field, and every other path enables it. No
 * state is kept between calls beyond what the base constructor receives.
 */
using System;
using LORLANIX.ClassInterfaces;
using System.Collections.Generic;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Rules not overridden here resolve to the NACRS_StateMethods2018 implementations.
    /// </summary>
    public class NACRS_StateMethods2019 : NACRS_StateMethods2018
    {
        /// <summary>
        /// Internal, so only code in this assembly can create it; the cached lookups go straight to
        /// the base class.
        /// </summary>
        internal NACRS_StateMethods2019(CachedLookUps cachedLookUps):base(cachedLookUps)
        {
        }

        /// <summary>
        /// Returns null instead of a state result, as do NACRS_LivingArrangement and
        /// NACRS_VisitStatus below.
        /// </summary>
        public override IStateResult NACRS_AmbulanceCallNumber(eModuleID moduleID)
        {
            // Not Implemented
            return null;
        }

        public override IStateResult NACRS_LivingArrangement(eModuleID moduleID)
        {
            // Not Implemented
            return null;
        }

        public override IStateResult NACRS_VisitStatus(eModuleID moduleID)
        {
            // Not Implemented
            return null;
        }

        public override IStateResult NACRS_PlateletsUnits(eModuleID moduleID, IFieldEdit platelets)
        {
            // ToUpper makes the test case-insensitive: "y" or "Y" enables the units field, while
            // "N" or "" disables it. A null ValidateValue throws a NullReferenceException here.
            if (platelets.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK30909", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Any value other than Y disables the field, and the last argument is true alongside
            // Disable.
            return new cStateResult("FK30909", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult NACRS_PlasmaUnits(eModuleID moduleID, IFieldEdit plasma)
        {
            // Same rule as NACRS_PlateletsUnits, applied to the plasma flag and its own field
            // code.
            if (plasma.ValidateValue.ToUpper() == "Y")
            {
                return new cStateResult("FK30913", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30913", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        public override IStateResult NACRS_ReferralDate(eModuleID moduleID, string ambulatoryModuleLevel)
        {
            // Only exact matches of ED1, ED2 or ED3 count here, but both branches return the same
            // enabled result, so the field is enabled for any level.
            if (ambulatoryModuleLevel == "ED1" || ambulatoryModuleLevel == "ED2" || ambulatoryModuleLevel == "ED3")
            {
                return new cStateResult("FK30304", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30304", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult NACRS_AmbulanceArrivalDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit admitAmbulance, IFieldEdit ambulanceArrivalTime, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit ambulanceArrivalDate)
        {
            // Compared below against admitAmbulance's value, not against edVisitIndicator's value.
            List<string> edVisitIndicatorValue = new List<string> { "A", "C", "G" };
            // Both this test and the next return the same disabled result, so "N" disables the
            // field whatever the module level. Because of short-circuiting, ambulatoryModuleLevel
            // is only read here when the value is "N".
            if (admitAmbulance.ValidateValue == "N" && (ambulatoryModuleLevel.Contains("ED")))
            {
                return new cStateResult("FK30214", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30214", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Contains matches any substring, so "ED1" qualifies, and so does any other level
            // containing "ED". A null level throws a NullReferenceException at this point.
            if (ambulatoryModuleLevel.Contains("ED"))
            {
                // For example, province "ON", an empty arrival date, admitAmbulance "A" and
                // edVisitIndicator "1" take this branch. Every return inside the ED block enables
                // the field, just as the non-ED path does.
                if (provinceCode == "ON" && ambulanceArrivalDate.ValidateValue.Length == 0 && edVisitIndicatorValue.Contains(admitAmbulance.ValidateValue) && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                if (ambulanceArrivalTime.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30214", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult NACRS_AmbulanceArrivalTime(string provinceCode, string ambulatoryCareGroup, IFieldEdit admitAmbulance, IFieldEdit ambulanceArrivalDate, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit ambulanceArrivalTime)
        {
            List<string> edVisitIndicatorValue = new List<string> { "A", "C", "G" };
            // Mirrors NACRS_AmbulanceArrivalDate. Here the empty check applies to the arrival
            // time, and the arrival date is the companion field.
            if (admitAmbulance.ValidateValue == "N" && ambulatoryModuleLevel.Contains("ED"))
            {
                return new cStateResult("FK30215", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (admitAmbulance.ValidateValue == "N")
            {
                return new cStateResult("FK30215", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (ambulatoryModuleLevel.Contains("ED"))
            {
                if (provinceCode == "ON" && ambulanceArrivalTime.ValidateValue.Length == 0 && edVisitIndicatorValue.Contains(admitAmbulance.ValidateValue) && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                if (ambulanceArrivalDate.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30215", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult NACRS_AmbulanceTransferDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit ambulanceTransferTime, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareDate)
        {

            List<string> edVisitIndicatorValue = new List<string> { "A", "C", "G" };
            // The nested ED test gives the same disabled result either way, so "N" alone decides.
            if (admitAmbulance.ValidateValue == "N")
            {
                if (ambulatoryModuleLevel.Contains("ED"))
                {
                    return new cStateResult("FK30216", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                return new cStateResult("FK30216", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (ambulatoryModuleLevel.Contains("ED"))
            {
                // Unlike the arrival rules, a failed test falls through to the shared enabled
                // return at the end instead of returning inside the block.
                if (provinceCode == "ON" && ambulanceTransfCareDate.ValidateValue.Length == 0 && edVisitIndicatorValue.Contains(admitAmbulance.ValidateValue) && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult("FK30216", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                if (ambulanceTransferTime.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30216", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            return new cStateResult("FK30216", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        public override IStateResult NACRS_AmbulanceTransferTime(string provinceCode, string ambulatoryCareGroup, IFieldEdit ambulanceTransferDate, string ambulatoryModuleLevel, IFieldEdit edVisitIndicator, IFieldEdit admitAmbulance, IFieldEdit ambulanceTransfCareTime)
        {
            List<string> edVisitIndicatorValue = new List<string> { "A", "C", "G" };
            // As in NACRS_AmbulanceTransferDate, "N" disables the field whatever the module level.
            if (admitAmbulance.ValidateValue == "N")
            {
                if (ambulatoryModuleLevel.Contains("ED"))
                {
                    return new cStateResult("FK30217", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
                }
                return new cStateResult("FK30217", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Once a transfer date is present, the field is enabled before the module level is
            // read at all. With an empty date, the ED checks below still end in an enabled result.
            if (ambulanceTransferDate.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryModuleLevel.Contains("ED"))
            {
                if (provinceCode == "ON" && ambulanceTransfCareTime.ValidateValue.Length == 0 && edVisitIndicatorValue.Contains(admitAmbulance.ValidateValue) && edVisitIndicator.ValidateValue == "1")
                {
                    return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30217", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
    }
}
