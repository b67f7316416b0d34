using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This class checks whether an IRRS chart field is an updatable field
    /// </summary>
    public static class cCheckUpdateIRRS
    {
        /// <summary>
        /// Checks whether an IRRS chart field is an updatable field
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public static bool Execute(IField field)
        {
            // Listed fields are identity, date and type fields. Any other reportable field gives
            // false, which makes the chart's change level 2.
            switch (field.FieldDetail.FieldKey)
            {
                // ResidentID
                case "FK700305":

                // Client ID
                case "FK700505":

                // Client ID Personal
                case "FK700355":

                // Client ID Management
                case "FK700254":

                // Visit Date
                case "FK700304":

                // Health Care Number
                case "FK700604":

                // Assessment Date Management
                case "FK700504":

                // Assessment Date
                case "FK700354":

                // Client Birth Date Management
                case "FK700302":

                // Country
                case "FK700752":

                // Birth Date Management
                case "FK700502":

                // Birth Date Personal
                case "FK700352":

                // Assessment Arrival Date Personal
                case "FK700362":

                // Client Admission Date Management
                case "FK700303":

                // Admission Date Management
                case "FK700503":

                // Admission Date Personal
                case "FK700353":

                //Assessment Discharge Date Management
                case "FK700506":

                //Assessment Discharge Date Personal
                case "FK700356":

                //Label Admission Date/Discharge Date
                case "FK700507":

                //Assessment Discharge Date Management2
                case "FK700357":

                // Assessment Discharge Date Personal2
                case "FK700358":

                // Assessment Type Personal
                case "FK700360":

                // Assessment Type Management
                case "FK700359":

                // Assessment Arrival Date Management
                case "FK700361":

                    return true;

                default:
                    return false;
            }
        }
    }
}
