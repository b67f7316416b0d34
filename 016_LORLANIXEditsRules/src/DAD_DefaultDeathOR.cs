using System.Collections.Generic;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// When the discharge disposition code marks a death and FK12202 is not yet set, this sets
    /// FK12202 to the consent record when an organ donation or sent-to-OR entry matches the
    /// discharge date and time, or a sent-to-OR entry matches the admit date and time. Otherwise
    /// it writes "0".
    /// </summary>
    public class DAD_DefaultDeathOR : cFunction
    {
        public DAD_DefaultDeathOR(IModule module) : base(module, "DAD_DefaultDeathOR") { }

        public override void Execute(int occurrenceNumber)
        {
            // Fiscal years 2018 and later accept codes 72 and 74, and earlier years accept 07. A
            // positive FK12202 or an invalid discharge date or time exits with no change.
            if ((Module.ModuleElement.RecordElement.FiscalYear >= 2018 &&
                 Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "72" &&
                 Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "74") ||
                (Module.ModuleElement.RecordElement.FiscalYear < 2018 && Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "07") ||
                cCommonMethods.ParseLong(Module.Fields["FK12202"].FieldElements[1][eFieldValueKey.System]) > 0 ||
                !cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]) ||
                !cCommonMethods.IsTime(Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            string strOrganDonationConsented = "0";

            List<IFieldEdit> fldEdits10431 = Module.Fields["FK11304"].FieldEdits();
            List<IFieldEdit> fldEdits10432 = Module.Fields["FK11305"].FieldEdits();
            List<IFieldEdit> fldEdits10433 = Module.Fields["FK11306"].FieldEdits();
            List<IFieldEdit> fldEdits10434 = Module.Fields["FK11307"].FieldEdits();
            // The FK11305, FK11306 and FK11307 lists are indexed by the FK11304 occurrence number
            // minus one, so the lists must be parallel and in the same order.
            foreach (IFieldEdit clsEditOrgDonationDate in fldEdits10431)
            {
                string organDonationTime = fldEdits10432[clsEditOrgDonationDate.OccurrenceNumber - 1].ValidateValue;

                //If the organ donation date = deceased date AND the organ donation time = deceased time, set Organ Donation Consented = Y, and exit edit
                if (CheckDatesMatch(clsEditOrgDonationDate.ValidateValue, organDonationTime))
                {
                    strOrganDonationConsented = "Y";
                    break;
                }

                //Organ donation consent does not match sent to OR date/time
                if (CheckDatesMatch(clsEditOrgDonationDate.ValidateValue))
                {
                    string sentToORDate = fldEdits10433[clsEditOrgDonationDate.OccurrenceNumber - 1].ValidateValue;
                    string sentToORTime = fldEdits10434[clsEditOrgDonationDate.OccurrenceNumber - 1].ValidateValue;

                    //If the sent to OR date/time = deceased date/time, set Organ Donation Consented = Y, and exit edit
                    //If the sent to OR date/time = admit date/time, set Organ Donation Consented = Y, and exit edit
                    if (CheckDatesMatch(sentToORDate, sentToORTime) || CheckDatesMatch(sentToORDate, sentToORTime, "FK10302", "FK10303"))
                    {
                        strOrganDonationConsented = "Y";
                        break;
                    }
                }
            }

            IFieldElement fldConsentedForOrganDonation = Module.Fields["FK12202"].FieldElements[1];
            // When the field already holds "Y", nothing is written.
            if (strOrganDonationConsented == "Y" && fldConsentedForOrganDonation[eFieldValueKey.System] != "Y")
            {
                string strRecordId = "Y";
                CachedQuery talQry = new CachedQueryFactory().CreateQuery(fldConsentedForOrganDonation, strRecordId);
                ICachedLookUpRow talRec = CachedLookUps.GetInstance().FindByValidationCode(talQry);
                if (talRec != null)
                {
                    fldConsentedForOrganDonation[eFieldValueKey.System] = talRec.RecordId.ToString();
                    return;
                }
            }
            else if (strOrganDonationConsented == "0")
            {
                fldConsentedForOrganDonation[eFieldValueKey.System] = "0";
            }
        } //Execute

        /// <summary>
        /// Returns false for an invalid date instead of computing a difference.
        /// </summary>
        private bool CheckDatesMatch(string chkDate)
        {
            if (!cCommonMethods.IsDate(chkDate))
            {
                return false;
            }
            // MR_7063, no date & time edits
            if (cCommonMethods.DateDiffDays(chkDate, Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]) == 0 ||
                cCommonMethods.DateDiffDays(chkDate, Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]) == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A match requires a difference of 0 minutes, so both the date and the time must equal the
        /// values of the given date and time fields (the discharge date and time by default).
        /// </summary>
        private bool CheckDatesMatch(string chkDate, string chkTime, string dateFieldKey = "FK10402", string timeFieldKey = "FK10403")
        {
            string date = Module.Fields[dateFieldKey].FieldElements[1][eFieldValueKey.System];
            string time = Module.Fields[timeFieldKey].FieldElements[1][eFieldValueKey.System];
            if (!cCommonMethods.IsDate(chkDate) || !cCommonMethods.IsTime(chkTime) || !cCommonMethods.IsDate(date) || !cCommonMethods.IsTime(time))
            {
                return false;
            }
            // MR_7063, no date & time edits
            if (cCommonMethods.DateDiffMinutes(chkDate + " " + chkTime, date + " " + time) == 0)
            {
                return true;
            }
            return false;
        }
    } //if there is a DON( - organ donation notification recorded on the chart)  - update or set the value
} // End namespace
