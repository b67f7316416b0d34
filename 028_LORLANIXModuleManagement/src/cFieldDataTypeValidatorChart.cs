/*
 * Handles chart-number field input by stripping the current user's chart prefix from the entered
 * text through UnFormatChart and storing the result in Value, always returning Pass. Interchange
 * takes the same path, and CheckAudit always reports a change worth saving.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldDataTypeValidatorChart : IFieldDataTypeValidator
    {
        internal cFieldDataTypeValidatorChart(ICoreControlDetail coreControlDetail)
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
            // The prefix is read from the user profile on every call, so a change to the profile
            // applies to the next validation.
            value = cCommonMethods.UnFormatChart(CoreControlDetail.User.UserProfile.ChartPrefix, value);
            Value = value;
            return eInputProcessStatus.Pass;
        }

        public eInputProcessStatus Interchange(IFieldElement fieldElement, string value)
        {
            return Validate(fieldElement, value);
        }

        public bool CheckAudit(string currentValue, string changeValue)
        {
            return true;
        }
    }
}
