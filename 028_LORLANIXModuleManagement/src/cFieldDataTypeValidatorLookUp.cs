/*
 * Validates lookup fields by turning entered text into the key of a single matching lookup row.
 * Validate asks the field's FieldLookUp to count matches and maps that count to a status, taking
 * the key from CountResultKey only on a single match. Interchange converts the text through
 * FieldLookUp.Interchange without counting. Empty input stores "0" as the key, except in the
 * second class's Interchange. Apart from that Interchange case, the second class repeats the
 * first, except that its CheckAudit always returns true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorLookUp : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorLookUp(ICoreControlDetail coreControlDetail)
        {
            CoreControlDetail = coreControlDetail;
            Value = "";
        }

        private ICoreControlDetail CoreControlDetail
        {
            get; 
            set;
        }

        public string Value 
        { 
            get;
            private set;
        }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            // Value is cleared first, so Fail, InvalidSearch and ManyMatchSearch all leave it
            // empty.
            Value = "";
            if (value == null || value.Length == 0)
            {
                Value = "0";
                return eInputProcessStatus.Pass;
            }
            // The count of -1 maps to Fail, 0 to InvalidSearch and 1 to Pass, and every other
            // count is treated as several matches. For example, a count of 3 returns
            // ManyMatchSearch with Value left empty.
            int Count = fieldElement.FieldDetail.FieldLookUp.Count(fieldElement, value);
            switch (Count)
            {
                case -1:
                    return eInputProcessStatus.Fail;
                case 0:
                    return eInputProcessStatus.InvalidSearch;
                case 1:
                    Value = fieldElement.FieldDetail.FieldLookUp.CountResultKey;
                    return eInputProcessStatus.Pass;
                default:
                    return eInputProcessStatus.ManyMatchSearch;
            }
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            Value = "";
            if (value == null || value.Length == 0)
            {
                Value = "0";
                return eInputProcessStatus.Pass;
            }
            // No match count is made here, so the status is always Pass whatever
            // FieldLookUp.Interchange returns.
            Value = fieldElement.FieldDetail.FieldLookUp.Interchange(fieldElement, value);
            return eInputProcessStatus.Pass;
        }

        /// <summary>
        /// Values that parse to 0 count as empty, so a change from "0" to "0" skips saving while a
        /// change from "0" to "15" saves.
        /// </summary>
        public bool CheckAudit(string currentValue, string changeValue)
        {
            // No save when both values are empty or 0.
            if (currentValue == null || cCommonMethods.ParseInteger(currentValue) == 0)
            {
                if (changeValue == null || cCommonMethods.ParseInteger(changeValue) == 0)
                {
                    return false;
                }
            }
            return true;
        }
    }

    internal class cFieldDataTypeValidatorLookUpZenvafenRegisterInfo : IFieldDataTypeValidator
    {
        private readonly ICoreControlDetail coreControlDetail;

        public cFieldDataTypeValidatorLookUpZenvafenRegisterInfo(ICoreControlDetail coreControlDetail)
        {
            this.coreControlDetail = coreControlDetail;
            Value = "";
        }

        public string Value
        {
            get;
            private set;
        }

        public eInputProcessStatus Validate(IFieldElement fieldElement, string value)
        {
            Value = "";
            if (value == null || value.Length == 0)
            {
                Value = "0";
                return eInputProcessStatus.Pass;
            }
            int Count = fieldElement.FieldDetail.FieldLookUp.Count(fieldElement, value);
            switch (Count)
            {
                case -1:
                    return eInputProcessStatus.Fail;
                case 0:
                    return eInputProcessStatus.InvalidSearch;
                case 1:
                    Value = fieldElement.FieldDetail.FieldLookUp.CountResultKey;
                    return eInputProcessStatus.Pass;
                default:
                    return eInputProcessStatus.ManyMatchSearch;
            }
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            Value = "";
            if (value == null || value.Length == 0)
            {
                // Unlike the first class, empty input leaves Value empty here instead of setting
                // it to "0".
                return eInputProcessStatus.Pass;
            }
            Value = fieldElement.FieldDetail.FieldLookUp.Interchange(fieldElement, value);
            return eInputProcessStatus.Pass;
        }

        public bool CheckAudit(string currentValue, string changeValue)
        {
            return true;
        }
    }
}
