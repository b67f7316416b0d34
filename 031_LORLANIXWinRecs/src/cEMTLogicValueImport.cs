/*
 * Holds one logical rule row from an import record: its record ID, rule type and rule key. Build
 * needs exactly four elements, reads positions 1 to 3 and leaves element 0 unused.
 */
using System;
using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
    public class cEMTLogicValueImport
    {
        /// <summary>
        /// Array positions of each column; element 0 is not mapped.
        /// </summary>
        private const int REC_ID = 1;
        private const int RULE_TYPE = 2;
        private const int RULE_ID = 3;


        //===============
        // Methods
        //===============
        internal cEMTLogicValueImport()
        {
        }
        

        //===============
        // Properties
        //===============
        
        // record ID
        public long RecordID
        {
            get; private set;
        }

        // Type
        public eEMTRuleType Type
        {
            get; private set;
        }

        // Field Type ID or Logical Rule Code  
        public long RuleKey
        {
            get; private set;
        }


        //==============
        // Functions
        //==============
        //
        // Build
        //
        public bool Build(string[] importValues)
        {
            
            // Any other length returns false and leaves the properties as they were.
            if (importValues.Length != 4)
                return false;

            RecordID = cCommonMethods.ParseLong(importValues[REC_ID]);
            // ParseEnum gets eEMTRuleType.None as its default for the type text.
            Type = (eEMTRuleType)cCommonMethods.ParseEnum(typeof(eEMTRuleType), importValues[RULE_TYPE], (int)eEMTRuleType.None);
            // The key is parsed as a long whatever the rule type.
            RuleKey = cCommonMethods.ParseLong(importValues[RULE_ID]);

            return true;
        }
    }
}
