/*
 * Gives derived edit-rule classes shared static checks on the module kind and one derived
 * discharge test. The five Is helpers that take an eModuleID each compare it with a single Current
 * value, so each is true for exactly one module kind. IsDischargeShort builds on IsDischarge and
 * then reads the module's own field values.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public abstract class MHRS_BaseModuleMethods
    {
        #region general methods_1
        protected static bool IsAdmission(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSA)
                return true;
            
            return false;
        }

        protected static bool IsShortStay(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSS)
            {
                return true;
            }
            return false;
        }

        protected static bool IsChangeInStatus(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSC)
            {
                return true;
            }
            return false;
        }

        protected static bool IsQuarterly(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSQ)
            {
                return true;
            }
            
            return false;
        }

        protected static bool IsDischarge(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSD)
                return true;
            
            return false;
        }
        
        protected static bool IsDischargeShort(IModule module)
        {
          
            // Non-discharge modules return false before any field lookup, so the four fields below
            // are read only on discharge records.
            if (IsDischarge(module.ModuleElement.ModuleID))
            {
                IFieldElement dischargeShort = module.GetFieldElement("FK302406", 1);
                IFieldElement admitDate = module.GetFieldElement("FK300401", 1);
                IFieldElement dischargeDate = module.GetFieldElement("FK302405", 1);
                IFieldElement passLeaveDays = module.GetFieldElement("FK302407", 1);
                // Days from admit to discharge as computed by DateDiffDays, less pass/leave days,
                // all read at occurrence 1; for example a difference of 10 with 3 leave days gives
                // 7.
                double daysElapsed = cCommonMethods.DateDiffDays(admitDate.ValidateValue, dischargeDate.ValidateValue) - cCommonMethods.ParseDouble(passLeaveDays.ValidateValue);
                // Overall true when at least 4 days elapsed and either the FK302406 value is not
                // "1" or the count is 4 to 6; with the flag at "1", 7 days gives false while 5
                // gives true.
                if (dischargeShort.ValidateValue != "1" && daysElapsed >= 4)
                    return true;
                else if (daysElapsed >= 4 && daysElapsed <= 6)
                    return true;
            }
            return false;
        }
        #endregion general methods_1
    }
}
