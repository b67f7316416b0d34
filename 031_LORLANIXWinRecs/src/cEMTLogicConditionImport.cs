/*
 * Holds one logical condition row taken from an import record. Build needs exactly six elements
 * and reads positions 1 to 5, leaving element 0 unused. It fills the record ID, module, name,
 * operator type and MultipleIndex. The two enum fields are parsed with None passed as the default.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class cEMTLogicConditionImport
    {
        /// <summary>
        /// Array positions of each column; element 0 is not mapped.
        /// </summary>
        private const int REC_ID = 1;
        private const int MOD_ID = 2;
        private const int EDIT_NAME = 3;
        private const int OPER_TYPE = 4;
        private const int MULT_IDX = 5;
        

        //===============
        // Methods
        //===============
        internal cEMTLogicConditionImport()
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

        // ModuleID
        public eModuleID ModuleID
        {
            get; private set;
        }

        // Condition name
        public string ConditionName
        {
            get; private set;
        }

        // Operator Type
        public eEMTOperatorTypeL OperatorType
        {
            get; private set;
        }

        public int MultipleIndex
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

            // An array of any other length is rejected and the properties keep their previous
            // values.
            if (importValues.Length != 6)
                return false;

            RecordID = cCommonMethods.ParseLong(importValues[REC_ID]);
            // ParseEnum gets eModuleID.None as its default value.
            ModuleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), importValues[MOD_ID], (int)eModuleID.None);
            ConditionName = importValues[EDIT_NAME];
            // eEMTOperatorTypeL.None is passed as the default in the same way as for the module.
            OperatorType = (eEMTOperatorTypeL)cCommonMethods.ParseEnum(typeof(eEMTOperatorTypeL), importValues[OPER_TYPE], (int)eEMTOperatorTypeL.None);
            // MultipleIndex is read as an integer from the last position.
            MultipleIndex = cCommonMethods.ParseInteger(importValues[MULT_IDX]);

            return true;
        }
    }
}
