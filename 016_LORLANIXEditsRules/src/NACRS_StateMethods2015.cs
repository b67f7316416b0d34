/*
 * Adds the clinical decision unit fields to the 2014 rules: a flag plus date and time in and out.
 * The flag's state depends on care group, province and ED visit indicator. Each date or time
 * method repeats the same three-part test itself, on care group "ED", indicator "1" and flag "Y",
 * and stays disabled unless all three hold. Once enabled, each date is required when its matching
 * time has a value. Each time is required when its matching date has a value or when flag and
 * indicator are set. Every comparison is exact, so lower-case "y" does not count.
 */
using LORLANIX.Utility;

using LORLANIX.DataAccess.Cache;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class NACRS_StateMethods2015 : NACRS_StateMethods2014
    {
        internal NACRS_StateMethods2015(CachedLookUps cachedLookUps ) 
            : base(cachedLookUps)
        {
        }
        
        //Clinical Decision Unit Flag
        override public IStateResult NACRS_ClinicalDecisionUnitFlag(
          string provinceCode,
          string ambulatoryCareGroup,
          IFieldEdit edVisitIndicator)
        {
            // Non-ED groups are disabled before the province is looked at. For ED, only ON and BC
            // can make the flag required, and only when the indicator is exactly "1"; any other
            // province gets an enabled, optional flag.
            if (ambulatoryCareGroup != "ED")
            {
                return new cStateResult("FK31302", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (provinceCode == "ON" || provinceCode == "BC")
            {
                if (edVisitIndicator.ValidateValue == "1")//ED Visit
                {
                    return new cStateResult("FK31302", 1,
                        eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
                }
                else
                {
                    return new cStateResult("FK31302", 1,
                      eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            return new cStateResult("FK31302", 1,
                    eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        //Clinical Decison Unit Date In

        override public IStateResult NACRS_ClinicalDecisionUnitDateIn(
         string ambulatoryCareGroup,
         IFieldEdit edVisitIndicator,
         IFieldEdit clinicalDecisionUnitFlag,
         IFieldEdit clinicalDecisionUnitTimeIn)
        {
            // Any one failed test disables the date. For example, ED group with indicator "1" but
            // flag "N" gives disabled.
            if (ambulatoryCareGroup != "ED" ||
                edVisitIndicator.ValidateValue != "1" ||
               clinicalDecisionUnitFlag.ValidateValue != "Y")
            {
                return new cStateResult("FK31303", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // With the gate passed, a filled time-in makes the date required; an empty time-in
            // leaves it enabled and optional.
            if (clinicalDecisionUnitTimeIn.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31303", 1,
                  eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31303", 1,
                          eFieldEnabled.Enable,
                         eFieldStatus.None, false);
        }

        //Clinical Decison Unit Time In
        override public IStateResult NACRS_ClinicalDecisionUnitTimeIn(
         string ambulatoryCareGroup,
         IFieldEdit edVisitIndicator,
         IFieldEdit clinicalDecisionUnitFlag,
         IFieldEdit clinicalDecisionUnitDateIn)
        {
            if (ambulatoryCareGroup != "ED" ||
                edVisitIndicator.ValidateValue != "1" ||
               clinicalDecisionUnitFlag.ValidateValue != "Y")
            {
                return new cStateResult("FK31304", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Required when the date-in holds a value or when flag and indicator are "Y" and "1".
            if (clinicalDecisionUnitDateIn.ValidateValue.Length > 0 ||
                (clinicalDecisionUnitFlag.ValidateValue == "Y" &&
                 edVisitIndicator.ValidateValue == "1"))
            {
                return new cStateResult("FK31304", 1,
                  eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31304", 1,
                          eFieldEnabled.Enable,
                         eFieldStatus.None, false);
        }

        //Clinical Decison Unit Date Out
        override public IStateResult NACRS_ClinicalDecisionUnitDateOut(
         string ambulatoryCareGroup,
         IFieldEdit edVisitIndicator,
         IFieldEdit clinicalDecisionUnitFlag,
         IFieldEdit clinicalDecisionUnitTimeOut)
        {
            // Same gate as date-in: the date-out is disabled unless the group is ED, the indicator
            // is "1" and the flag is "Y".
            if (ambulatoryCareGroup != "ED" ||
                edVisitIndicator.ValidateValue != "1" ||
               clinicalDecisionUnitFlag.ValidateValue != "Y")
            {
                return new cStateResult("FK31305", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // A filled time-out makes the date-out required; otherwise it stays enabled and
            // optional.
            if (clinicalDecisionUnitTimeOut.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31305", 1,
                  eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31305", 1,
                          eFieldEnabled.Enable,
                         eFieldStatus.None, false);
        }
        //Clinical Decison Unit Time Out
        override public IStateResult NACRS_ClinicalDecisionUnitTimeOut(
         string ambulatoryCareGroup,
         IFieldEdit edVisitIndicator,
         IFieldEdit clinicalDecisionUnitFlag,
         IFieldEdit clinicalDecisionUnitDateOut)
        {
            if (ambulatoryCareGroup != "ED" ||
                edVisitIndicator.ValidateValue != "1" ||
               clinicalDecisionUnitFlag.ValidateValue != "Y")
            {
                return new cStateResult("FK31306", 1,
                    eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Mirrors time-in: required when the date-out holds a value or when flag and indicator
            // are "Y" and "1".
            if (clinicalDecisionUnitDateOut.ValidateValue.Length > 0 ||
               (clinicalDecisionUnitFlag.ValidateValue == "Y" &&
                 edVisitIndicator.ValidateValue == "1"))
            {
                return new cStateResult("FK31306", 1,
                  eFieldEnabled.Enable, eFieldStatus.SystemRequire, false);
            }
            return new cStateResult("FK31306", 1,
                          eFieldEnabled.Enable,
                         eFieldStatus.None, false);
        }
    }
}
