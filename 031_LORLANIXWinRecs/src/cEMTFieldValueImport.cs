/*
 * Holds one field value row taken from an import record. Build reads the record ID, value and
 * description from fixed positions and returns false for an array of any length other than four.
 * Element 0 is never read.
 */
using System;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class cEMTFieldValueImport
    {
        /// <summary>
        /// Positions start at 1, so element 0 of the import array is skipped.
        /// </summary>
        private const int REC_ID = 1;
        private const int FLD_VAL = 2;
        private const int FLD_DESC = 3;


        //===============
        // Methods
        //===============
        internal cEMTFieldValueImport()
        {
        }


        //===============
        // Properties
        //===============
        
        // field value record ID
        public Int64 RecordID
        {
            get; private set;
        }

        // field value
        public string Value
        {
            get; private set;
        }

        public string Description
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
            
            // On a wrong length the properties keep their previous values and false is returned.
            if (importValues.Length != 4)
                return false;

            // The record ID text goes through ParseLong, while value and description are copied as
            // text.
            RecordID = cCommonMethods.ParseLong(importValues[REC_ID]);
            Value = importValues[FLD_VAL];
            Description = importValues[FLD_DESC];

            return true;
        }
    }
}
