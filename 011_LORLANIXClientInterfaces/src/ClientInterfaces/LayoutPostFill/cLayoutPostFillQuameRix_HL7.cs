using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// Description: This is for post fill process for NACRS when importing HL7 via A04/A03 messages.
    /// The EVN = A04 leads the incident to create a new visit for an incoming/arrival visit (so start populating the new visit)
    /// When the EVN = A03 when the visit has triggered a departure/exit from the patient care experience.
    /// </summary>
    internal class cLayoutPostFillQuameRix_HL7 : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Dispatches on the layout's module; any module other than these two falls through and the
        /// record is left unchanged.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            switch (layout.ModuleId)
            {
                case eModuleID.CurrentDAD:  //  DAD
                    Execute_DAD(layout, record, transmission);
                    break;
                case eModuleID.CurrentNACRS3:       // NACRS
                    Execute_NACRS(layout, record, transmission);
                    break;
            }
        }

        /// <summary>
        /// NACRS post fill for visit registration messages, keyed on the EVN event type read from
        /// the transmission.
        /// </summary>
        private void Execute_NACRS(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            if (eventType == "A01" || eventType == "A04" || eventType == "A03" || eventType == "A08")    // patient movement
            {
                // When the transfer flag is anything but "Y", the four transfer fields are blanked
                // so no transfer detail survives on a visit that was not a transfer.
                if (record.GetValidateValue("FK31302", 1) != "Y")    // ~ patient transferred from hospital
                {
                    // Fields are only written when they hold a value, so already-empty fields are
                    // not touched by the interface.
                    if (record.GetValidateValue("FK31303", 1).Length > 0)
                        record.SetInterfaceInValue("FK31303", 1, "");   // foullon, epinodon, enoxiparin, etc
                    if (record.GetValidateValue("FK31304", 1).Length > 0)
                        record.SetInterfaceInValue("FK31304", 1, "");   // sorenson, philadelpia, etc.
                    if (record.GetValidateValue("FK31305", 1).Length > 0)
                        record.SetInterfaceInValue("FK31305", 1, "");   // tpa, strokinase, foullon, epinodon, enoxiparin, etc
                    if (record.GetValidateValue("FK31306", 1).Length > 0)
                        record.SetInterfaceInValue("FK31306", 1, "");	// sorenson, philadelpia, etc.
                }
            }
            //
            //  determine if the patient died in the Emergency Department and if so assign the default provider
            //
            if (eventType == "A03" || eventType == "A08")
            {
                // Only a disposition of "03" continues; every other disposition, including an
                // empty one, returns here.
                if (layout.LayoutElements["NACRS_Discharge.VisitDisposition.1"].GetValue(transmission) != "03")    // died
                    return;

                // The default provider is written to occurrence 1 only, overwriting whatever the
                // message supplied.
                record.SetInterfaceInValue("FK30605", 1, "11001");     // default provider number

                string presentingComplain = layout.LayoutElements["NACRS_PresentingComplaints.PresentingComplaint.1"].GetValue(transmission);
            }
        }

        /// <summary>
        /// DAD post fill; the shared patient service post fill runs first so the fields below can
        /// override what it set.
        /// </summary>
        private void Execute_DAD(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            string eventType = layout.LayoutElements["EVN"].GetValue(transmission);
            new cLayoutPostFillPatientService_HL7_DAD().Execute(layout, record, transmission);

            // The occurrence count is taken once and used as the index for every write below, so
            // all values land in the same occurrence.
            int occurence = record.GetOccurrenceCount("FK11403");
            if (eventType == "A08")  // patient information update (?)
            {
                // The null-conditional covers a layout without this element, which leaves the
                // field unchanged.
                var patientLocation = layout.LayoutElements["FK11403"]?.GetValue(transmission).Trim();
                if (!string.IsNullOrEmpty(patientLocation))
                    record.SetInterfaceInValue("FK11403", occurence, patientLocation);	// patient location

                var earlyDischarge = layout.LayoutElements["FK11404"]?.GetValue(transmission).Trim();
                if (!string.IsNullOrEmpty(earlyDischarge))
                    record.SetInterfaceInValue("FK11404", occurence, earlyDischarge);	// early discharge

                var contactNumber = layout.LayoutElements["FK11405"]?.GetValue(transmission).Trim();
                if (!string.IsNullOrEmpty(contactNumber))
                    record.SetInterfaceInValue("FK11405", occurence, contactNumber);	// contact number
            }
            // Discharging nursing unit and leave date are filled for every event type, not only
            // A08.
            string dischargingNursingUnit = layout.LayoutElements["FK11406"]?.GetValue(transmission).Trim();
            if (!string.IsNullOrEmpty(dischargingNursingUnit))
                record.SetInterfaceInValue("FK11406", occurence, dischargingNursingUnit);

            string actualLeaveDate = layout.LayoutElements["FK11407"]?.GetValue(transmission).Trim();
            if (!string.IsNullOrEmpty(actualLeaveDate))
                record.SetInterfaceInValue("FK11407", occurence, actualLeaveDate); // Actual Leave Date

            if (eventType == "A03" && // no "actual leave date" is imported then populate with transfer date which can be good estimate and workaround
                !cCommonMethods.IsDate(record.GetSystemValue("FK11406", occurence)) &&
                cCommonMethods.IsDate(record.GetSystemValue("FK11404", occurence)))
            {
                record.SetInterfaceInValue("FK11406", occurence, record.GetSystemValue("FK10402", 1));	// discharging nursing unit
                record.SetInterfaceInValue("FK11407", occurence, record.GetSystemValue("FK10403", 1)); // Actual Leave Date
            }
        }
    }
}
