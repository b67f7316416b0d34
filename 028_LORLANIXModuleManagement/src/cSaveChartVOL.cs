/*
 * ModuleVOL.SaveChartDefaultValue calls Execute with the patient ID read from FK2040104. The two
 * helpers copy a field's system value from the first module onto the second, and both overwrite
 * whatever the target held. AssignLookUp first converts the value to a lookup record ID of the
 * target field.
 */
using C = LORLANIX.ClassInterfaces;
using Method = LORLANIX.Common.cCommonMethods;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartVOL
    {
        public static void Execute(C.IModule module, long patientID)
        {

        }
        private static void AssignValue(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System] = visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System];
        }
        private static void AssignLookUp(C.IModule visit, C.IModule cpi, string visitKey, string cpiKey)
        {
            string systemValue = Method.GetLookUpRecordID(cpi.Fields[cpiKey].FieldElements[1], visit.Fields[visitKey].FieldElements[1][C.eFieldValueKey.System]);
            cpi.Fields[cpiKey].FieldElements[1][C.eFieldValueKey.System] = systemValue;

        }


    }
}
