/*
 * Sets FK12203 when FK10405 holds one of the codes checked in Execute. It becomes the lookup
 * record for code "Y" when any FK11406/FK11407 date and time equals the FK10402/FK10403 date and
 * time to the minute, and "0" otherwise. Execute gates, scans and writes. CheckDatesMatch does the
 * comparison against occurrence 1 of FK10402 and FK10403.
 */
using System.Collections.Generic;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultDeathSCU : cFunction
    {
        public DAD_DefaultDeathSCU(IModule module) : base(module, "DAD_DefaultDeathSCU") { }

        public override void Execute(int occurrenceNumber)
        {
            // Any one of these conditions ends the rule. From fiscal 2018 on, FK10405 must be
            // "72", "73" or "74"; before that it must be "07". FK12203 must not already parse to a
            // positive number. FK10402 and FK10403 must be a valid date and time, since
            // CheckDatesMatch builds its target from them.
            if ((Module.ModuleElement.RecordElement.FiscalYear >= 2018 &&
                 Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "72" &&
                 Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "73" &&
                 Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "74") ||
                (Module.ModuleElement.RecordElement.FiscalYear < 2018 && Module.Fields["FK10405"].FieldElements[1][eFieldValueKey.System] != "07") ||
                cCommonMethods.ParseLong(Module.Fields["FK12203"].FieldElements[1][eFieldValueKey.System]) > 0 ||
                !cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System]) ||
                !cCommonMethods.IsTime(Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            string strRefusedOrganDonation = "0";

            List<IFieldEdit> fldEdits10435 = Module.Fields["FK11406"].FieldEdits();
            List<IFieldEdit> fldEdits10436 = Module.Fields["FK11407"].FieldEdits();
            foreach (IFieldEdit clsEditOrgDonationDate in fldEdits10435)
            {
                // The time list is indexed by the date edit's occurrence number minus one, so the
                // rule relies on both lists being ordered by occurrence and having the same
                // length.
                string organDonationTime = fldEdits10436[clsEditOrgDonationDate.OccurrenceNumber - 1].ValidateValue;

                //If the organ donation date = deceased date AND the organ donation time = deceased time, set RefusedOrganDontaion = Y, and exit edit.
                if (CheckDatesMatch(clsEditOrgDonationDate.ValidateValue, organDonationTime))
                {
                    strRefusedOrganDonation = "Y";
                    break;
                }
            }

            IFieldElement fldRefusedOrganDonation = Module.Fields["FK12203"].FieldElements[1];
            // If a match is found but the lookup returns no row, FK12203 is left unchanged. A
            // field already holding "Y" is not rewritten.
            if (strRefusedOrganDonation == "Y" && fldRefusedOrganDonation[eFieldValueKey.System] != "Y")
            {
                string strRecordId = "Y";
                CachedQuery talQry = new CachedQueryFactory().CreateQuery(fldRefusedOrganDonation, strRecordId);
                ICachedLookUpRow talRec = CachedLookUps.GetInstance().FindByValidationCode(talQry);
                if (talRec != null)
                {
                    fldRefusedOrganDonation[eFieldValueKey.System] = talRec.RecordId.ToString();
                    return;
                }
            }
            else if (strRefusedOrganDonation == "0")
            {
                fldRefusedOrganDonation[eFieldValueKey.System] = "0";
            }
        }

        private bool CheckDatesMatch(string chkDate, string chkTime)
        {
            if (!cCommonMethods.IsDate(chkDate) || !cCommonMethods.IsTime(chkTime))
            {
                return false;
            }
            // MR_7063, no date & time edits
            if (cCommonMethods.DateDiffMinutes(
                    chkDate + " " + chkTime,
                    Module.Fields["FK10402"].FieldElements[1][eFieldValueKey.System] + " " + Module.Fields["FK10403"].FieldElements[1][eFieldValueKey.System]) == 0)
            {
                return true;
            }
            return false;
        }
    } //if there is a DON( - organ donation notification recorded on the chart)  - update or set the value
} // End namespace
