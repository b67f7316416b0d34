/*
 * Copies 24 default values from the cached projects lookup into the data fields of one project
 * occurrence. The project is chosen by the record ID in FK704204 of the same occurrence.
 * Group-level checks are suspended while the fields are written and switched back on afterwards,
 * including on the early return when no project matches. The field keys follow the default numbers
 * in order: DataFieldDefaultN goes to FK7042 plus (04 + N), so default 1 fills FK704205 and
 * default 24 fills FK704228.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// If one of the Project lookupIds has been changed, default these Data Fields,
    /// which are pulled from the Projects lookup.
    /// </summary>
    public class IRRS_LTC_DefaultProjectDataFields : cFunction
    {
        #region Entry Points

        /// <summary>
        /// Registered as "IRRS_LTC_ProjNum_DefaultFlds".
        /// </summary>
        public IRRS_LTC_DefaultProjectDataFields(IModule module) : base(module, "IRRS_LTC_ProjNum_DefaultFlds") { }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 is skipped, so nothing is written for it.
            if (occurrenceNumber > 0)
            {
                // The record ID is read from the same occurrence that is being filled, so each
                // project occurrence is defaulted from its own selection.
                int recordID = cCommonMethods.ParseInteger(Module.Fields["FK704204"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                // Only a positive record ID leads to a lookup; otherwise the fields keep their
                // current values.
                if(recordID > 0)
                {
                    // From here every exit must turn checks back on with GroupOff, as the
                    // not-found branch and the end of this block both do.
                    Module.Fields.SuspendChecks(eSuspendLevel.Group);
                    // Looks the ID up in the shared cached projects table; a null row means no
                    // project has that record ID.
                    LookUpProjectsRow lookUpProjectRow = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(recordID);
                    if (lookUpProjectRow == null)
                    {
                        // Restores checks before returning, so a missing project does not leave
                        // them suspended for later edits.
                        Module.Fields.SuspendChecks(eSuspendLevel.GroupOff);
                        return;
                    }
                    // Defaults 1 to 13 are turned into strings with ToString before they are
                    // stored in FK704205 to FK704217.
                    Module.Fields["FK704205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault1.ToString();
                    Module.Fields["FK704206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault2.ToString();
                    Module.Fields["FK704207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault3.ToString();
                    Module.Fields["FK704208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault4.ToString();
                    Module.Fields["FK704209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault5.ToString();
                    Module.Fields["FK704210"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault6.ToString();
                    Module.Fields["FK704211"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault7.ToString();
                    Module.Fields["FK704212"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault8.ToString();
                    Module.Fields["FK704213"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault9.ToString();
                    Module.Fields["FK704214"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault10.ToString();
                    Module.Fields["FK704215"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault11.ToString();
                    Module.Fields["FK704216"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault12.ToString();
                    Module.Fields["FK704217"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault13.ToString();
                    // Defaults 14 to 24 are stored in FK704218 to FK704228 without conversion.
                    Module.Fields["FK704218"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault14;
                    Module.Fields["FK704219"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault15;
                    Module.Fields["FK704220"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault16;
                    Module.Fields["FK704221"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault17;
                    Module.Fields["FK704222"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault18;
                    Module.Fields["FK704223"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault19;
                    Module.Fields["FK704224"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault20;
                    Module.Fields["FK704225"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault21;
                    Module.Fields["FK704226"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault22;
                    Module.Fields["FK704227"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault23;
                    Module.Fields["FK704228"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lookUpProjectRow.DataFieldDefault24;
                    // Switches group-level checks back on once all 24 fields have been written.
                    Module.Fields.SuspendChecks(eSuspendLevel.GroupOff);
                }
            }
        }
        #endregion Entry Points
    }
}
