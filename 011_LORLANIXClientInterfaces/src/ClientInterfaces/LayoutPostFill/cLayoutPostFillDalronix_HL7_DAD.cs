/*
 * Keeps a record's Transfer and Patient Service occurrence lists in step with incoming HL7 events.
 * On A08 it either opens a new transfer occurrence when location or servicing team changes, or
 * closes the last one with the discharge date and time. For records not saved by the user, A08
 * then adds or updates a patient service occurrence. On A03 it fills end dates and times onto the
 * previous and last occurrences. Occurrences are indexed from 1, and the occurrence count doubles
 * as the index of the last one, so the helpers read and write that slot.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillDalroNix_HL7_DAD : LayoutPostFill, ILayoutPostFill
    {
        /// <summary>
        /// Only A08 and A03 do any work; every other event leaves the record untouched.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                     ITransmission transmission)
        {
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            // The transfer worksheet is always processed before the patient service step, and the
            // patient service step runs only when the user has not saved the record.
            if (EVN == "A08")   //Message into record maintenance (Not insurance check)
            {
                ProcessTransferWorksheet(layout, record, transmission);
                if (!record.IsSavedByUser)   //Message into record maintenance (Not insurance check)
                {
                    ProcessPatientService(layout, record, transmission);
                }
            }
            else if (EVN == "A03")  //Set up end of previous Transfer/PatSvc occurrence if added at this time
            {
                //Transfer
                int MaxOccurrences = record.GetOccurrenceCount("FK10808");
                // These hold the message's own transfer end date and time, written later onto the
                // last transfer occurrence.
                string TransferDate;
                string TransferTime;
                // With at least two transfer occurrences, the second-to-last gets its end date and
                // time from the last one's start, but only while its end is not already a valid
                // date. Example: a count of 3 copies occurrence 3's FK10809 into occurrence 2's
                // FK10811.
                if (MaxOccurrences > 1)
                {
                    //Record Maintenance will not complete end of previous occurrences - Batch Parsing will
                    string ExistingTransferDate = record.GetSystemValue("FK10811", MaxOccurrences - 1);
                    string NewTransferDate = record.GetSystemValue("FK10809", MaxOccurrences);
                    if (!cCommonMethods.IsDate(ExistingTransferDate) && cCommonMethods.IsDate(NewTransferDate))
                    {
                        record.SetSystemValue("FK10811", MaxOccurrences - 1, NewTransferDate);
                    }
                    string ExistingTransferTime = record.GetSystemValue("FK10812", MaxOccurrences - 1);
                    string NewTransferTime = record.GetSystemValue("FK10810", MaxOccurrences);
                    if (!cCommonMethods.IsDate(ExistingTransferTime) && cCommonMethods.IsTime(NewTransferTime))
                    {
                        record.SetSystemValue("FK10812", MaxOccurrences - 1, NewTransferTime);
                    }
                }

                //Add in Transfer dates in the wrong place by record Maintenance - early Parser code
                TransferDate = layout.LayoutElements["FK10811"].GetValue(transmission).Trim();
                // Message values go onto the last occurrence only when they are non-empty after
                // trimming, so a blank segment does not overwrite a stored end date or time.
                if (!String.IsNullOrEmpty(TransferDate))
                {
                    record.SetInterfaceInValue("FK10811", MaxOccurrences, TransferDate);
                }
                TransferTime = layout.LayoutElements["FK10812"].GetValue(transmission).Trim();
                if (!String.IsNullOrEmpty(TransferTime))
                {
                    record.SetInterfaceInValue("FK10812", MaxOccurrences, TransferTime);
                }

                //Patient Service
                MaxOccurrences = record.GetOccurrenceCount("FK10902");
                // The count is re-read for the Patient Service list so that the message's end date
                // and time land on its own last occurrence, not on the transfer index.
                string PatServDate = layout.LayoutElements["FK10910"].GetValue(transmission).Trim();
                if (!String.IsNullOrEmpty(PatServDate))
                {
                    record.SetInterfaceInValue("FK10910", MaxOccurrences, PatServDate);
                }
                string PatServTime = layout.LayoutElements["FK10911"].GetValue(transmission).Trim();
                if (!String.IsNullOrEmpty(PatServTime))
                {
                    record.SetInterfaceInValue("FK10911", MaxOccurrences, PatServTime);
                }
            }
        }

        /// <summary>
        /// With no valid discharge date, compares the message's servicing team, hospital, unit and
        /// bed with the last transfer occurrence. The first difference found opens a new
        /// occurrence; if nothing differs, it returns without writing. With a discharge date, it
        /// closes the last occurrence instead. Both of those paths then copy the non-empty location
        /// fields onto the current occurrence.
        /// </summary>
        private void ProcessTransferWorksheet(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            int sunnyTransferWSMaxOccurrences = record.GetOccurrenceCount("FK10802");

            string DischargeDate = record.GetSystemValue("FK10402", 1);
            string TransferUnit = layout.LayoutElements["FK10807"].GetValue(transmission).Trim();
            string TransferBedInfo = layout.LayoutElements["FK10808"].GetValue(transmission).Trim();
            string TransferHospital = layout.LayoutElements["FK10803"].GetValue(transmission).Trim();
            string TransferServicingTeam = layout.LayoutElements["FK10814"].GetValue(transmission).Trim();
            // Unit, Room, Bed and Hospital are the same, but ServicingTeam changes
            if (!cCommonMethods.IsDate(DischargeDate))
            {
                bool FieldChanged = false;

                // Message codes are turned into lookup ids and compared with the stored ids. An
                // unmatched code (id 0 or less) never counts as a change. Example: the team maps
                // to 57 while the occurrence holds 42, so a change is flagged.
                int maxProviderIndex = record.FindLookupIdByInterfaceIn("FK10814", TransferServicingTeam);
                long OccurrenceProviderId = cCommonMethods.ParseLong(record.GetSystemValue("FK10814", sunnyTransferWSMaxOccurrences));
                if (maxProviderIndex != OccurrenceProviderId && maxProviderIndex > 0)
                {
                    FieldChanged = true;
                }
                if (!FieldChanged)
                {
                    // Each later check runs only if no earlier one flagged a change, so the first
                    // difference decides and the remaining lookups are skipped.
                    long occHospId = cCommonMethods.ParseLong(record.GetSystemValue("FK10803", sunnyTransferWSMaxOccurrences));
                    int hospId = record.FindLookupIdByInterfaceIn("FK10803", TransferHospital);
                    if (hospId > 0 && hospId != occHospId)
                    {
                        FieldChanged = true;
                    }
                }
                if (!FieldChanged)
                {
                    long occUnitId = cCommonMethods.ParseLong(record.GetSystemValue("FK10807", sunnyTransferWSMaxOccurrences));
                    int unitId = record.FindLookupIdByInterfaceIn("FK10807", TransferUnit);
                    if (unitId > 0 && unitId != occUnitId)
                    {
                        FieldChanged = true;
                    }
                }
                //Bedinfo may not be a lookup
                if (!FieldChanged)
                {
                    // Bed info is compared as plain text, and an empty incoming bed never counts
                    // as a change.
                    string occBedInfo = record.GetSystemValue("FK10808", sunnyTransferWSMaxOccurrences);
                    if (TransferBedInfo.Length > 0 && TransferBedInfo != occBedInfo)
                    {
                        FieldChanged = true;
                    }
                }

                if (FieldChanged)
                {
                    // The index returned for the new occurrence replaces the count, so every later
                    // write targets it. Example: with 2 existing occurrences the new one is 3; its
                    // start date is set, and the same date becomes occurrence 2's end.
                    sunnyTransferWSMaxOccurrences = record.CreateOccurrence("FK10802");
                    string TransferDate = layout.LayoutElements["FK10809"].GetValue(transmission).Trim();
                    if (!String.IsNullOrEmpty(TransferDate))
                    {
                        record.SetInterfaceInValue("FK10809", sunnyTransferWSMaxOccurrences, TransferDate);
                        if (sunnyTransferWSMaxOccurrences > 1)
                        {
                            record.SetInterfaceInValue("FK10811", sunnyTransferWSMaxOccurrences - 1, TransferDate);
                        }
                    }
                    string TransferTime = layout.LayoutElements["FK10810"].GetValue(transmission).Trim();
                    if (!String.IsNullOrEmpty(TransferTime))
                    {
                        record.SetInterfaceInValue("FK10810", sunnyTransferWSMaxOccurrences, TransferTime);
                        if (sunnyTransferWSMaxOccurrences > 1)
                        {
                            record.SetInterfaceInValue("FK10812", sunnyTransferWSMaxOccurrences - 1, TransferTime);
                        }
                    }
                }
                else
                {
                    // Nothing changed, so the stored location fields are left as they are.
                    return;
                }
            }
            else  //set up ending occurrence
            {
                // After discharge, the last occurrence's end is set from the discharge date and
                // time in FK10402 and FK10403, and only when the stored value differs.
                if (record.GetSystemValue("FK10811", sunnyTransferWSMaxOccurrences) != DischargeDate)
                {
                    record.SetInterfaceInValue("FK10811", sunnyTransferWSMaxOccurrences, DischargeDate);
                }
                string DischargeTime = record.GetSystemValue("FK10403", 1);
                if (record.GetSystemValue("FK10812", sunnyTransferWSMaxOccurrences) != DischargeTime)
                {
                    record.SetInterfaceInValue("FK10812", sunnyTransferWSMaxOccurrences, DischargeTime);
                }
            }

            // Writes go to whichever occurrence was chosen above, either the new one or the last
            // existing one. Empty values are skipped so stored ones survive.
            if (!String.IsNullOrEmpty(TransferUnit))
                record.SetInterfaceInValue("FK10807", sunnyTransferWSMaxOccurrences, TransferUnit);
            if (!String.IsNullOrEmpty(TransferBedInfo))
                record.SetInterfaceInValue("FK10808", sunnyTransferWSMaxOccurrences, TransferBedInfo);
            if (!String.IsNullOrEmpty(TransferHospital))
                record.SetInterfaceInValue("FK10803", sunnyTransferWSMaxOccurrences, TransferHospital);
            if (!String.IsNullOrEmpty(TransferServicingTeam))
                record.SetInterfaceInValue("FK10814", sunnyTransferWSMaxOccurrences, TransferServicingTeam);  //Care Provider

        }

        /// <summary>
        /// Creates the first patient service occurrence when the last slot has no service code.
        /// Otherwise, while FK10402 is not a date, it searches for an occurrence already holding
        /// the incoming service. A match updates the functional centres only if it is the last
        /// occurrence and then stops; no match creates a new occurrence. New occurrences get start
        /// values, and the previous occurrence gets its end back-filled.
        /// </summary>
        private void ProcessPatientService(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            int sunnyPatSerMaxOccurrences = record.GetOccurrenceCount("FK10902");

            string FunCentre = layout.LayoutElements["FK10906"].GetValue(transmission).Trim();      //Pat.AssignedNumber.FC - user tag
            string PFunCentre = layout.LayoutElements["FK10907"].GetValue(transmission).Trim();     //Parent Pat.AssignedNumber.FC

            string ServiceCode = layout.LayoutElements["FK10903"].GetValue(transmission).Trim();

            // The flag is true when FK10402 does not hold a valid date, and it gates both the
            // service search and the service code write.
            bool DischargeDateExists = !cCommonMethods.IsDate(record.GetSystemValue("FK10402", 1));  //Discharge DateNo
            bool bNewPatSerRec = false;

            // Existence is tested at the index equal to the count, meaning the last occurrence's
            // service code.
            if (!record.OccurrenceExists("FK10903", sunnyPatSerMaxOccurrences))  //Not found, add to only or end of existing list 
            {
                sunnyPatSerMaxOccurrences = record.CreateOccurrence("FK10902");
                bNewPatSerRec = true;
            }
            else  //Found occurrence, do not create, scroll last occurrence to new values
            {
                if (DischargeDateExists)
                {
                    // If the service code has no lookup id, no search or creation happens, and the
                    // code falls through to update the existing last occurrence.
                    int sunnyServiceCodeId = record.FindLookupIdByInterfaceIn("FK10903", ServiceCode);
                    if (sunnyServiceCodeId > 0)
                    {
                        // Example: occurrences hold services 10, 20 and 30. A code mapping to 20
                        // matches occurrence 2, which is not last, so the method returns with
                        // nothing changed. A code mapping to 30 updates occurrence 3's functional
                        // centres and then returns.
                        for (int occ = 1; occ <= sunnyPatSerMaxOccurrences; occ++)
                        {
                            if (cCommonMethods.ParseLong(record.GetSystemValue("FK10903", occ)) == sunnyServiceCodeId)
                            {
                                if (occ == sunnyPatSerMaxOccurrences)//modify last
                                {
                                    if (!String.IsNullOrEmpty(FunCentre))
                                        record.SetInterfaceInValue("FK10906", sunnyPatSerMaxOccurrences, FunCentre);
                                    if (!String.IsNullOrEmpty(PFunCentre))
                                        record.SetInterfaceInValue("FK10907", sunnyPatSerMaxOccurrences, PFunCentre);
                                }
                                return;  //matching occurrence found, exit completely.
                            }
                        }
                        //no match - new occurrence 
                        sunnyPatSerMaxOccurrences = record.CreateOccurrence("FK10902");
                        bNewPatSerRec = true;
                    }
                }
            }

            // Reached for a newly created occurrence, or for the existing last one when the
            // service is unmatched or FK10402 holds a date.
            if (!String.IsNullOrEmpty(FunCentre))
                record.SetInterfaceInValue("FK10906", sunnyPatSerMaxOccurrences, FunCentre);
            if (!String.IsNullOrEmpty(PFunCentre))
                record.SetInterfaceInValue("FK10907", sunnyPatSerMaxOccurrences, PFunCentre);

            // The service code is written only while FK10402 is not a date, so it is not changed
            // once a discharge date is present.
            if (DischargeDateExists && !String.IsNullOrEmpty(ServiceCode))
                record.SetInterfaceInValue("FK10903", sunnyPatSerMaxOccurrences, ServiceCode);

            // Start date and time are set only on occurrences created here, so later A08 messages
            // do not move an existing start.
            if (bNewPatSerRec)
            {
                string PatServDate = layout.LayoutElements["FK10908"].GetValue(transmission).Trim();
                if (!String.IsNullOrEmpty(PatServDate))
                {
                    record.SetInterfaceInValue("FK10908", sunnyPatSerMaxOccurrences, PatServDate);
                }
                string PatServTime = layout.LayoutElements["FK10909"].GetValue(transmission).Trim();
                if (!String.IsNullOrEmpty(PatServTime))
                {
                    record.SetInterfaceInValue("FK10909", sunnyPatSerMaxOccurrences, PatServTime);
                }

                // The new occurrence's start is read back and copied as the previous occurrence's
                // end, but only when that end is not yet a date. Example: a count of 4 copies
                // occurrence 4's FK10908 into occurrence 3's FK10910.
                if (sunnyPatSerMaxOccurrences > 1)
                {
                    //Record Maintenance will not complete start/end of prev occurrences
                    string ExistingPatServDate = record.GetSystemValue("FK10910", sunnyPatSerMaxOccurrences - 1);
                    string NewPatServDate = record.GetSystemValue("FK10908", sunnyPatSerMaxOccurrences);
                    if (!cCommonMethods.IsDate(ExistingPatServDate) && cCommonMethods.IsDate(NewPatServDate))
                    {
                        record.SetSystemValue("FK10910", sunnyPatSerMaxOccurrences - 1, NewPatServDate);
                    }
                    string ExistingPatServTime = record.GetSystemValue("FK10911", sunnyPatSerMaxOccurrences - 1);
                    string NewPatServTime = record.GetSystemValue("FK10909", sunnyPatSerMaxOccurrences);
                    if (!cCommonMethods.IsDate(ExistingPatServTime) && cCommonMethods.IsDate(NewPatServTime))
                    {
                        record.SetSystemValue("FK10911", sunnyPatSerMaxOccurrences - 1, NewPatServTime);
                    }
                }
            }
        }
    }
}
