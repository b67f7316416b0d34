/*
 * Runs when FK10306 occurrence 1 is "S". It makes the date and time pair FK10302/FK10303 agree
 * with the pair FK10402/FK10403, and sets FK10109 to the same date. If FK10302 holds a date it is
 * the source, otherwise FK10402 is. The copy into FK10402/FK10403 is skipped when the profile's
 * UserMode parses as true. The rule then forces FK10903 occurrence 1 to the lookup record for code
 * "89" when its value does not already start with "89".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class DAD_DefaultEntryCodeStillbirth : cFunction
    {
        public DAD_DefaultEntryCodeStillbirth(IModule module) : base(module, "DAD_DefEntry_S") { }

        public override void Execute(int occurrenceNumber)
        {
            if (Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System] == "S")
            {
                // FK10302 wins whenever it is a valid date, even if FK10402 holds a different
                // date. FK10402 becomes the source only when FK10302 is not a date.
                if (cCommonMethods.IsDate(Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    //discharge date = admit date
                    if (!cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.UserMode)))
                    {
                        // MR_169798 - 02-19-2017 - Servicing #4: ER 1 Service Provider for Inpatient Data
                        // If Historic User, do NOT default, USER MUST complete Head Office Abstract
                        if (Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                        {
                            // Every write in this rule happens only when the two values differ, so
                            // a field that already matches is not assigned again.
                            Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                        }

                        // The time is copied as it stands, with no check that FK10303 is a valid
                        // time, so an empty FK10303 empties FK10403.
                        if (Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                        {
                            Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                        }
                    }

                    //MR_150355 - 2016/05/10 - Servicing #1: NPR Update
                    //- Default The metric value to match the imperial
                    //May 10 2016 This can always be copied coz the user can't change the value in the discharge date screen
                    if (Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                    {
                        // FK10109 is copied outside the UserMode check, so it follows FK10302 even
                        // when FK10402 and FK10403 are left alone.
                        Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                    }
                }
                else if (cCommonMethods.IsDate(Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    //admit date = discharge date
                    if (Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                    {
                        // In this branch the copies run regardless of UserMode. FK10403 is copied
                        // into FK10303 even when it is not a valid time.
                        Module.Fields["FK10302"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                    }

                    if (Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                    {
                        Module.Fields["FK10303"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10403"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                    }

                    //MR_150355 - 2016/05/10 - Servicing #1: NPR Update
                    //Default the metric to match the imperial
                    if (Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] != Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System])
                    {
                        Module.Fields["FK10109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.Fields["FK10402"].FieldElements[occurrenceNumber][eFieldValueKey.System];
                    }
                }

                //patient service type - inpatient/ infant of Mother service code
                IFieldElement fldServiceType = Module.Fields["FK10903"].FieldElements[1];
                // The test reads the first two characters of the stored value. When they differ,
                // the stored value is replaced by the RecordId of the row found for code "89"; if
                // no row is found, the value is left unchanged.
                if (cCommonMethods.Left(fldServiceType[eFieldValueKey.System], 2) != "89")
                {
                    string strServiceType = "89";

                    CachedQuery srvQry = new CachedQueryFactory().CreateQuery(fldServiceType, strServiceType);
                    ICachedLookUpRow srvRec = CachedLookUps.GetInstance().FindByValidationCode(srvQry);
                    if (srvRec != null)
                    {
                        fldServiceType[eFieldValueKey.System] = srvRec.RecordId.ToString();
                    }
                }
            }
        } //Execute
    }
} // End namespace
