using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules.MHRS
{
    public static class cMHRS_Methods
    {
        /// <summary>
        /// Admission records are identified by the module ID ICI_CHRR.
        /// </summary>
        internal static Boolean IsAdmission(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSA)
            {
                return true;
            }
            return false;
        }
        internal static Boolean IsShortStay(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSS)
            {
                return true;
            }
            return false;
        }
        internal static Boolean IsChangeInStatus(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSC)
            {
                return true;
            }
            return false;
        }
        internal static Boolean IsQuarterly(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSQ)
            {
                return true;
            }
            return false;
        }

        internal static Boolean IsDischarge(eModuleID AppID)
        {
            if (AppID == eModuleID.CurrentMHRSD)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always returns false for any record that is not a discharge, without reading the date
        /// fields.
        /// </summary>
        internal static Boolean IsDischargeShort(IModule module)
        {
            //Field FK302406 = readmission
            //Field FK300401 = Anniversary Date
            //Field FK302405 = Date of Discharge
            //Field FK302407 = RFP
            if (IsDischarge(module.ModuleElement.ModuleID))
            {
                //Retrieve the appropriate date field elements, calculate their difference less the RFP, and return true
                //if it is 4 or more and not a readmission, or if it is between 4 and 6; else return false
                IFieldElement fStayReadmission = module.GetFieldElement("FK302406", 1);
                IFieldElement fAnniversaryDate = module.GetFieldElement("FK300401", 1);
                IFieldElement fDischargeDate = module.GetFieldElement("FK302405", 1);
                IFieldElement fRFP = module.GetFieldElement("FK302407", 1);
                // Days from the anniversary date to the discharge date, minus the RFP value. For
                // example, 10 days with an RFP of 5 gives 5: that counts as short whether or not
                // FK302406 is "1", because it falls in 4 to 6. At 8, it counts only when FK302406
                // is not "1".
                double temp = cCommonMethods.DateDiffDays(fAnniversaryDate.ValidateValue, fDischargeDate.ValidateValue) - cCommonMethods.ParseDouble(fRFP.ValidateValue);
                // A non-numeric RFP is handed to ParseDouble as is, so the result depends on what
                // that helper returns for bad input.
                if ((fStayReadmission.ValidateValue != "1" && temp >= 4)) return true;
                // A readmission (FK302406 equal to "1") counts as short only within the 4 to 6
                // window, both ends inclusive.
                if (temp >= 4 && temp <= 6) return true;
            }
            return false;
        }

        public static void SetRFP(IModule module, string fieldKey, int occurrenceNumber)
        {
            // Occurrence numbers of zero or below return early and change nothing.
            if (occurrenceNumber <= 0) return; // No need to validate this instance when the occurance is out of range.
            // Only occurrence 1 of the triggering field and of FK300323 is read or written,
            // whatever occurrenceNumber is passed.
            if (module.Fields[fieldKey].FieldElements[1][eFieldValueKey.Validate] == "300381")
            {
                module.Fields["FK300323"].FieldElements[1][eFieldValueKey.Validate] = "300380";
            }
        }

        /// <summary>
        /// Validates that a1 is a date on/after 1 April, 2022.
        /// 
        /// Returns false for non-date strings, else true or false.
        /// </summary>
        /// <param name="a1">date string to check</param>
        public static bool IsValidYearForX160(string a1)
        {
            // IsDate is checked first, so a non-date string never reaches the date comparison.
            return cCommonMethods.IsDate(a1) && cCommonMethods.DateDiffCompare("2022/04/01", a1) >= 0;
        }

        /// <summary>
        /// Validates that the passed-in module's fiscal year is 2026 or later.
        /// 
        /// Returns true/false
        /// </summary>
        /// <param name="module">module to check for FY</param>
        public static bool IsValidYearForElement2026(IModule module)
        {
            // The comparison is inclusive: fiscal year 2026 itself qualifies.
            return module.ModuleElement.RecordElement.FiscalYear >= 2026;
        }

        /// <summary>
        /// Returns a C# HashSet containing strings of qualifying Q2 diagnosis codes.
        /// </summary>
        public static HashSet<string> GetValidQ2Diagnoses()
        {
            // A new set is built on every call, so a caller that changes the result does not
            // affect later calls.
            HashSet<string> qDiagCodes = new HashSet<string>(){
                "F209",
                "F250",
                "F251"
            };
            return qDiagCodes;
        }

        /// <summary>
        /// Restricts BB7, Indigenous Identity fields based upon user input and module element specs.
        /// </summary>
        public static void SetBB7_IndigenousIdentity(IModule module, string fieldKey, int occurrenceNumber)
        {
            // These rules apply only from fiscal year 2026 onward; earlier records are left
            // untouched.
            if(!cMHRS_Methods.IsValidYearForElement2026(module)) {
                return;
            }
            
            string[] indigenousParents = new string[]{"FK300324", "FK300325", "FK300326"};
            string[] indigenousChildren = new string[]{"FK300332", "FK300333", "FK300334"};
            // Parents and children are joined so that the clearing branch and the child cascade
            // cover the whole group in one loop.
            string[] singleAllowedElements = indigenousParents.Concat(indigenousChildren).ToArray();

            // Retrieve user's select/VALIDATE_VALUE item
            string currentFieldValidateValue = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.Validate];

            // Check if major indigenous group child fields were used
            bool isSpecificIndigenousRole = indigenousChildren.Contains(fieldKey);

            // User selected a non-Admission (ICI_CHRR) & non-ShortStay (ICI_Shrt_Stay) record, clear out BB7 fields
            eModuleID moduleId = module.ModuleElement.ModuleID;
            // Every field in the group except the one being edited is blanked, in both
            // ValidateValue and Web_Value. The edited field keeps its value, so the blanking
            // happens again on the next edit of a different group field.
            if(!(cMHRS_Methods.IsAdmission(moduleId) || cMHRS_Methods.IsShortStay(moduleId))) {
                foreach (string indigenousAllEle in singleAllowedElements)
                {
                    if (indigenousAllEle != fieldKey)
                    {
                        module.Fields[indigenousAllEle].FieldElements[1][eFieldValueKey.Validate] = "";
                        module.Fields[indigenousAllEle].FieldElements[1][eFieldValueKey.Input] = "";
                    }
                }
                return;
            }

            // If child is used & user selected "No", set peers to "No"
            if (isSpecificIndigenousRole && currentFieldValidateValue == "300391")
            {
                foreach (string indigenousAllEle in singleAllowedElements)
                {
                    if (indigenousAllEle != fieldKey)
                    {
                        // Only ValidateValue is set here; unlike the clearing branch, Web_Value is
                        // not touched.
                        module.Fields[indigenousAllEle].FieldElements[1][eFieldValueKey.Validate] = "300390";
                    }
                }
                return;
            }

            // If parent is used & user selected "No", set blank parent peers and all children to "No"
            if (!isSpecificIndigenousRole && currentFieldValidateValue == "300391")
            {
                // Parent elements
                foreach (string indigenousEle in indigenousParents)
                {
                    // Only parent peers that are still blank are filled, so parent answers the
                    // user already gave survive this step.
                    if (indigenousEle != fieldKey && module.Fields[indigenousEle].FieldElements[1].ValidateValue.Length == 0)
                    {
                        module.Fields[indigenousEle].FieldElements[1][eFieldValueKey.Validate] = "300390";
                    }
                }

                // Child elements
                foreach (string indigenousChildEle in indigenousChildren)
                {
                    // Children are overwritten without any check, including any child answers
                    // already entered.
                    module.Fields[indigenousChildEle].FieldElements[1][eFieldValueKey.Validate] = "300390";
                }
            }
        }
    
        /// <summary>
        /// Restricts BB8, Racialized Group fields based upon user input and module element specs.
        /// </summary>
        public static void SetBB8_RacializedGroup(IModule module, string fieldKey, int occurrenceNumber) {
            // BB8 follows the same 2026 fiscal-year gate as BB7.
            if(!cMHRS_Methods.IsValidYearForElement2026(module)) {
                return;
            }
            string[] racializedParents = new string[]{"FK300335", "FK300336", "FK300337", "FK300338", "FK300339", "FK300340", "FK300341", "FK300342", "FK300343"};
            string[] racializedChildren = new string[]{"FK300344", "FK300345", "FK300346"};
            string[] singleAllowedElements = racializedParents.Concat(racializedChildren).ToArray();

            // Retrieve user's select/VALIDATE_VALUE item
            string currentFieldValidateValue = module.Fields[fieldKey].FieldElements[1][eFieldValueKey.Validate];

            // Check if major Racialized group child fields were used
            bool isSpecificRacializedRole = racializedChildren.Contains(fieldKey);

            // User selected a non-Admission (ICI_CHRR) & non-ShortStay (ICI_Shrt_Stay) record, clear out BB8 fields
            eModuleID moduleId = module.ModuleElement.ModuleID;
            // Same rule as BB7: outside admission and short stay, every other BB8 field is blanked
            // in both ValidateValue and Web_Value.
            if(!(cMHRS_Methods.IsAdmission(moduleId) || cMHRS_Methods.IsShortStay(moduleId))) {
                foreach (string racializedAllEle in singleAllowedElements)
                {
                    if (racializedAllEle != fieldKey)
                    {
                        module.Fields[racializedAllEle].FieldElements[1][eFieldValueKey.Validate] = "";
                        module.Fields[racializedAllEle].FieldElements[1][eFieldValueKey.Input] = "";
                    }
                }
                return;
            }

            // If child is used & user selected "No", set peers to "No"
            if (isSpecificRacializedRole && currentFieldValidateValue == "313071")
            {
                foreach (string racializedAllEle in singleAllowedElements)
                {
                    if (racializedAllEle != fieldKey)
                    {
                        module.Fields[racializedAllEle].FieldElements[1][eFieldValueKey.Validate] = "313070";
                    }
                }
                return;
            }

            // If parent is used & user selected "No", set blank parent peers and all children to "No"
            if (!isSpecificRacializedRole && currentFieldValidateValue == "313071")
            {
                // Parent elements
                foreach (string racializedEle in racializedParents)
                {
                    // Only blank parent peers are filled; parents that already hold answers keep
                    // them.
                    if (racializedEle != fieldKey && module.Fields[racializedEle].FieldElements[1].ValidateValue.Length == 0)
                    {
                        module.Fields[racializedEle].FieldElements[1][eFieldValueKey.Validate] = "313070";
                    }
                }

                // Child elements
                foreach (string racializedChildEle in racializedChildren)
                {
                    // Children are set to "313070" without any check on what they held.
                    module.Fields[racializedChildEle].FieldElements[1][eFieldValueKey.Validate] = "313070";
                }
            }
        }
    }
}
