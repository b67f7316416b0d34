/*
 * Recomputes the volume key of a record after an HL7 layout has filled it. Execute picks a helper
 * by the layout's module. Each helper takes the visit ID from a module-specific system field and
 * names the field that holds that module's volume key. All helpers end in UpdateVolume, which
 * gathers dates, calls cUpdateVolume.Execute and writes a changed, positive result back. Modules
 * not listed in the switch are left unchanged.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Description: This will update the volume key values of the incoming record
    /// NOTE - REQUIRES VOLUME KEYS TO BE LOAD
    /// </summary>

    internal class cLayoutPostFillObvoVik_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId) // Added for INC1006390
            {
                case eModuleID.TCC_PATIENT_1:            // CPI new
                    Execute_CPI(layout, record, transmission);
                    break;
                case eModuleID.CurrentDAD:            // DAD
                case eModuleID.CurrentCCR:            // DAD
                    Execute_DAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    Execute_NACRS(layout, record, transmission);
                    break;
                case eModuleID.VisitHistory:
                    Execute_VH(layout, record, transmission);
                    break;
            }
        }
        private void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //INC1006390
            var visitId = record.GetSystemValue("FK10020", 1);
            UpdateVolume(layout, record, transmission, visitId, "FK10021");
        }
        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //INC1006390
            var visitId = record.GetSystemValue("FK30022", 1);
            UpdateVolume(layout, record, transmission, visitId, "FK30023");
        }
        private void Execute_VH(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //INC1006390
            var visitId = record.GetSystemValue("FK2050106", 1);
            UpdateVolume(layout, record, transmission, visitId, "FK2050109");
        }
        private void Execute_CPI(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            //INC1006390
            UpdateVolume(layout, record, transmission, record.GetModule().ModuleDataAccess.RecordKey.ToString(), "");
        }
        private void UpdateVolume(ILayout layout, IWinRecsRecord record, ITransmission transmission, string patientID, string volumeKey)
        {
            //INC1006390   
            var dateFormat = string.Empty;
            var arrivalDate = string.Empty;
            var departureDate = string.Empty;
            var episodeType = "Perm";
            var incomingAmbulatoryStatus = string.Empty;

            // The patient layout has no visit dates, so the date format string itself is used as
            // both the arrival and the departure date.
            if (layout.ModuleId == eModuleID.TCC_PATIENT_1)
            {
                dateFormat = cCommonMethods.GetDateFormatWithBackSlash();
                arrivalDate = dateFormat;
                departureDate = dateFormat;
            }
            else
            {
                arrivalDate = layout.LayoutElements["VH_Visit.AdmitDate"].GetValue(transmission);
                departureDate = layout.LayoutElements["VH_Visit.DischargeDate"].GetValue(transmission);
                // A visit with no discharge date uses its admit date for both dates. For example,
                // AdmitDate "X" and DischargeDate "" give arrival "X" and departure "X".
                if (string.IsNullOrEmpty(departureDate))
                {
                    departureDate = arrivalDate;
                }
            }

            // The array order is fixed: the module type as an integer, the arrival date, the
            // departure date, "Perm", then an empty ambulatory status.
            var arrData = new[] { ((int)record.GetModule().ModuleElement.ModuleType).ToString(), arrivalDate, departureDate, episodeType, incomingAmbulatoryStatus };
            // The patient module uses "0" as the external key. Every other module uses the
            // record's own key.
            var extKey = record.ModuleId == eModuleID.TCC_PATIENT_1 ? "0" : record.RecordKey.ToString();
            // An empty volume key, which only the patient path passes, gives an old value of 0
            // without reading a field. The DAD modules read FK10021 instead.
            var oldVolumeValue = cCommonMethods.ParseLong(volumeKey.Length == 0 ? "0" : record.GetSystemValue(volumeKey, 1));
            var newVolumeValue = cUpdateVolume.Execute(patientID, extKey, oldVolumeValue, arrData);

            // The new value is written only when it is positive, the record is not the patient
            // module, and the value changed. For example, old 0 and new 57 is written, while old
            // 57 and new 57 is skipped.
            if (newVolumeValue > 0 && record.ModuleId != eModuleID.TCC_PATIENT_1 && oldVolumeValue != newVolumeValue)
            {
                record.SetSystemValue(volumeKey, 1, newVolumeValue.ToString());
            }
        }
    }
}
