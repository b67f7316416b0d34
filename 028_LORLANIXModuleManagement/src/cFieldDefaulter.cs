using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    public static class cFieldDefaulter
    {
        /// <summary>
        /// Fills are suspended while defaults are written, and checks are turned off, then both are
        /// resumed. An exception thrown between these steps would leave both suspended.
        /// </summary>
        public static void Execute(IModule module, bool notNew)
        {
            // add the first occurrence of each field
            // get default value for the field and apply it where appropriate 
            // logic: if the page was maintained in new mode then override the values.
            // if no values nothing happens
            module.Fields.SuspendFill = eSuspendLevel.Disable;
            module.Fields.SuspendChecks(eSuspendLevel.Disable);
            foreach (IField field in module.Fields)
            {
                IFieldElement fieldElement = null;
                // In existing records, occurrence 1 is kept and only defaulted when it is empty.
                // New records are cleared and get a freshly initialised occurrence 1, whose occurrence field
                // holds its number as CreateOccurrence gives the later ones (so it is stored as 1 and sorts first).
                if (notNew)
                {
                    fieldElement = field.FieldElements[1];
                }
                else
                {
                    field.Clear();
                    fieldElement = ((cFieldElements)field.FieldElements).Include(1);
                    fieldElement.Initialize(field.FieldDetail.FieldDataType == eFieldDataType.Occurrence ? "1" : "");
                }
                if (FieldIsEmpty(field, 1))
                {
                    fieldElement[eFieldValueKey.System] = GetDefaultValue(module.ModuleOwner, module.CoreController.CoreControlDetail.User, field);
                }
            }

            module.Fields.SuspendFill = eSuspendLevel.Off;
            module.Fields.SuspendChecks(eSuspendLevel.Off);
        }

        private static string GetDefaultValue(eModuleOwner owner, IUser user, IField field)
        {
            // These field keys hold the coder, and their default is resolved against the module
            // owner and the current user.
            if (field.FieldDetail.FieldKey == "FK10019" ||
                field.FieldDetail.FieldKey == "FK20019" ||
                field.FieldDetail.FieldKey == "FK30021" ||
                field.FieldDetail.FieldKey == "FK100122" ||
                field.FieldDetail.FieldKey == "FK200155" ||
                field.FieldDetail.FieldKey == "FK302603" ||
                field.FieldDetail.FieldKey == "FK40202" ||
                field.FieldDetail.FieldKey == "FK50202" ||
                field.FieldDetail.FieldKey == "FK600116" ||
                field.FieldDetail.FieldKey == "FK400206")
            {
                return GetDefaultCoder(owner, user, field);
            }
            string value = field.FieldDetail.DefaultValue.ToUpper();
            // Placeholder dates and times become empty rather than being written as values. The
            // comparison uses the upper-cased value.
            if (value == "1920/01/01" || value == "1921/01/01" || value == "00:00" || value == "00:01")
            {
                return "";
            }
            return field.FieldDetail.DefaultValue;
        }

        private static string GetDefaultCoder(eModuleOwner owner, IUser user, IField field)
        {
            // A default of "2" means the current user's ID is used, except for these owners, who
            // get "1". Any other default passes through unchanged.
            if (field.FieldDetail.DefaultValue.ToUpper() == "2")
            {
                switch (owner)
                {
                    case eModuleOwner.Dentist:
                    case eModuleOwner.OptomServices:
                    case eModuleOwner.SpeechTherapy:
                        return "1";                        
                    default:
                        return user.UserID.ToString();
                }
            }
            return field.FieldDetail.DefaultValue;
        }
        
        private static bool FieldIsEmpty(IField field, int occurrenceNumber)
        {
            string value = field.FieldElements[occurrenceNumber][eFieldValueKey.System];
            // For counters, "0" also counts as empty, so a zeroed counter still receives its
            // default.
            if (field.FieldDetail.MainDataType == eMainDataType.Number)
            {
                return string.IsNullOrWhiteSpace(value) || value == "0";
            }
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
