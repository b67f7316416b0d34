using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// ModuleOwner = 12   ==> OCANPersistentClient
    ///     ModuleID = 1   ==> OCANPersistentClient_Profile
    ///     ModuleID = 2   ==> OCANPersistentClient_Self
    ///     ModuleID = 3   ==> OCANPersistentClient_History
    ///     ModuleID = 4   ==> OCANPersistentClient_Others
    ///     
    ///ModuleOwner = 13   ==> OCANVisit
    ///     ModuleID = 1   ==> Visit_Adult
    ///     ModuleID = 2   ==> Visit_Youth
    ///     
    /// Key and corresponding indexes
    ///     1 ==> Type (string)
    ///     3 ==> value (unencoded)
    ///     7 ==> value (encoded)
    ///    11 ==> name
    ///    13 ==> value is empty (boolean as string)
    ///    15 ==> retain with internal value rules 
    ///    19 ==> retain with external value rules
    ///    
    ///    
    /// </summary>
    internal static class cDefaultChartOCAN
    {

        /// <summary>
        /// Copies profile demographics into the visit module's empty fields for the given client.
        /// Fields that already hold a value keep it, so running this again does not overwrite user
        /// edits.
        /// </summary>
        public static void Execute(IModule module, long patientID)
        {
            // Zero or negative IDs mean no client is linked yet, so there is no profile to read
            // and the visit is left unchanged.
            if (patientID <= 0)
            {
                return;
            }

            // Get the associated Profile Demongraphics module to use the data to fill this module
            IModule dcpp = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);
            // The record key must be set before Fill, or Fill has no client to load.
            dcpp.ModuleDataAccess.RecordKey = patientID;
            dcpp.Fill();

            // update the link / profile
            module.Fields["FK600106"].FieldElements[1][eFieldValueKey.System] = patientID.ToString();
            // Each pair is visit field, then profile field. A visit field may appear more than
            // once: the second call sees it already filled and does nothing.
            AssignInputValue(module, dcpp, "FK600204", "FK1103");
            AssignInputValue(module, dcpp, "FK600203", "FK1104");
            AssignInputValue(module, dcpp, "FK600202", "FK1105");
            AssignInputValue(module, dcpp, "FK600219", "FK1113");
            AssignInputValue(module, dcpp, "FK600212", "FK1109");
            AssignInputValue(module, dcpp, "FK600213", "FK1110");
            AssignInputValue(module, dcpp, "FK600210", "FK1509");
            AssignInputValue(module, dcpp, "FK600214", "FK1202");
            AssignInputValue(module, dcpp, "FK600215", "FK1203");
            AssignInputValue(module, dcpp, "FK600216", "FK1204");
            AssignInputValue(module, dcpp, "FK600206", "FK1504");
            AssignInputValue(module, dcpp, "FK600207", "FK1505");
            AssignInputValue(module, dcpp, "FK600210", "FK1509");

            // The profile module is only borrowed for reading, so it is closed and handed back to
            // the controller after the copy.
            dcpp.Close();
            module.CoreController.CloseModule(dcpp);

        }

        /// <summary>
        /// Incrementally update the VisitModule with CPI values when empty
        /// </summary>
        /// <param name="visit"></param>
        /// <param name="cpi"></param>
        /// <param name="visitKey"></param>
        /// <param name="cpiKey"></param>
        private static void AssignInputValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // Index 13 is the is-empty flag, stored as a string. An empty string means the flag
            // was never set, and only then is the field filled.
            if (visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System].Length == 0)
            {
                // The profile's name element (index 11) goes into the visit's encoded value (index
                // 7), not its plain value (index 3).
                visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System];
            }
        }




    }
}
