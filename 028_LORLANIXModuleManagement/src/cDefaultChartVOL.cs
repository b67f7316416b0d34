/*
 * Seeds a new volume record from the patient's central index record in the same way
 * cDefaultChartVHST seeds a visit. The patient ID goes into FK2040104, and four patient fields are
 * copied into volume fields that are still blank. ModuleVOL.PostNew calls Execute with its parent
 * ID.
 */
using System;
using C = LORLANIX.ClassInterfaces;
using DB = LORLANIX.DataAccess;
using Method = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultChartVOL
    {
        public static void Execute(C.IModule module, long patientID)
        {
            // Nothing is opened for a patient ID of zero or less.
            if (patientID <= 0)
                return;

            C.IModule patientModule = module.CoreController.GetModule(C.eModuleOwner.System, C.eModuleID.CentralPatientIndex);
            patientModule.ModuleDataAccess.RecordKey = patientID;
            patientModule.Fill();

            // The ID is written unconditionally, replacing any existing FK2040104 value; ModuleVOL
            // later reads this field as the patient ID.
            module.Fields["FK2040104"].FieldElements[1][C.eFieldValueKey.System] = patientID.ToString();

            // As in the visit version, FK1012 and FK1013 are copied only when they parse to a
            // positive number.
            if (Method.ParseLong(patientModule.Fields["FK1012"].FieldElements[1][C.eFieldValueKey.System]) > 0)
                AssignValue(module, patientModule, "FK2040102", "FK1012");
            if (Method.ParseLong(patientModule.Fields["FK1013"].FieldElements[1][C.eFieldValueKey.System]) > 0)
                AssignValue(module, patientModule, "FK2040103", "FK1013");
            AssignValue(module, patientModule, "FK2040113", "FK1017");
            AssignValue(module, patientModule, "FK2040115", "FK1014");

            patientModule.Close();
            module.CoreController.CloseModule(patientModule);
        }
        private static void AssignValue(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // Whitespace-only targets count as empty and are replaced.
            if (visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System].Trim().Length == 0)
                visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System] = cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System];
        }
        private static void AssignLookUp(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            // Resolves the patient value to a lookup record ID for the target field and writes it
            // only when the target has zero length.
            string systemValue = Method.GetLookUpRecordID(visit.Fields[visitKey].FieldElements[1], cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System]);
            if (visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System].Length == 0)
                visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System] = systemValue;
        }
    }
}
