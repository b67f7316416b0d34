/*
 * Copies demographic values from a visit module into the patient's central patient index record,
 * but only for a valid patient ID and only when the visit passes cCheckLatestVisit. The index
 * module is loaded by record key, put into edit mode, given each mapped value, saved only if
 * something changed, then closed and released. Plain fields copy the System value directly, while
 * lookup fields turn the visit's displayed text into a lookup RecordID.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    static class cSaveChartZENVAFEN
    {
        public static void Execute(IModule module, long patientID)
        {
            // Zero or negative IDs have no index record to update.
            if (patientID <= 0)
            {
                return;
            }

            // The visit's FK400007 display value is checked with a fixed "00:00" time, so only a
            // qualifying visit updates the index.
            if (cCheckLatestVisit.Execute(patientID, module.Fields["FK400007"].FieldElements[1][eFieldValueKey.Display], "00:00") == false)
            {
                return;
            }

            IModule CPIModule = module.CoreController.GetModule(eModuleOwner.System, eModuleID.CentralPatientIndex);

            // RecordKey must be set before Fill so the correct patient record loads.
            CPIModule.ModuleDataAccess.RecordKey = patientID;
            CPIModule.Fill();

            // Edit is called before the assignments so the changes are accepted.
            CPIModule.Edit();

            AssignValue(module, CPIModule, "FK400025", "FK1017"); //HealthCareProfessional
            AssignValue(module, CPIModule, "FK400105", "FK1106"); //StartDate
            AssignValue(module, CPIModule, "FK400102", "FK1103"); //Prefix
            AssignValue(module, CPIModule, "FK400103", "FK1104"); //FirstName
            AssignValue(module, CPIModule, "FK400104", "FK1105"); //LastName
            AssignValue(module, CPIModule, "FK400109", "FK1109"); //Street Line 1
            AssignValue(module, CPIModule, "FK400115", "FK1509"); //PostalCode
            AssignValue(module, CPIModule, "FK400118", "FK1202"); //Birthdate
            AssignValue(module, CPIModule, "FK400119", "FK1203"); //Healthcare number
            AssignLookUp(module, CPIModule, "FK400106", "FK1113"); //Gender
            AssignLookUp(module, CPIModule, "FK400117", "FK1204"); //HealthCarer Province

            // Save runs only when the assignments changed a value, but Close and CloseModule run
            // either way.
            if (CPIModule.IsUpdateValue == true)
            {
                CPIModule.Save();
            }

            CPIModule.Close();
            module.CoreController.CloseModule(CPIModule);
        }
        //---------------------------------------------------------------------------------
        static private void AssignValue(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // Only field element 1 is copied, as the raw System value.
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][eFieldValueKey.System];
        }
        //---------------------------------------------------------------------------------
        static private void AssignLookUp(IModule visit, IModule cpi, string visitKey, string cpiKey)
        {
            // The visit's displayed text is matched against the index field's lookup to get the
            // RecordID that the index stores as its System value.
            string recordID = cCommonMethods.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][eFieldValueKey.Display]);
            cpi.Fields[cpiKey].FieldElements[1][eFieldValueKey.System] = recordID;
        }
    }
}
