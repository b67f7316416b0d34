/*
 * Copies the 24 defaults of a research project from the cached project lookup row into the data
 * fields of the occurrence that triggered it. The project id is read from FK31203 on that
 * occurrence, the row is fetched from the cached projects table, and each default is written to
 * its matching key. Field checks are disabled before the writes, and the suspension is turned off
 * again on both exit paths, so the batch of updates is not checked field by field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// NACRS_DefaultProjectDataFields class
    /// 
    /// When user selects a value in the Research/Trial Project Number field, then default value for
    /// each Data 1-24 from Research/Trial Project Number.
    /// </summary>
    public class NACRS_DefaultProjectDataFields : cFunction
    {
        public NACRS_DefaultProjectDataFields(IModule module) : base(module, "NACRS_ProjNum_DefaultFlds")
        {
            // Run FK31204 - FK31229's actions after FK31203's action
        }

        /// <summary>
        /// Only the triggering occurrence is read and written, so other occurrences keep their
        /// data.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 and negative numbers do nothing.
            if (occurrenceNumber > 0)
            {
                // Only a project id above zero leads to any change; otherwise the data fields stay
                // as they are.
                int projectId = cCommonMethods.ParseInteger(Module.Fields["FK31203"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                if (projectId > 0)
                {
                    // Since the field value will be updated from code, suspend all field checks until after.
                    Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                    // Retrieve the project from cached LookUps
                    LookUpProjectsRow projectRow = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(projectId);
                    // When the id names no cached project, the fields are left unchanged.
                    if (projectRow == null)
                    {
                        // The suspension started above must be lifted on this early return as
                        // well, or checks would stay disabled after the rule exits.
                        Module.Fields.SuspendChecks(eSuspendLevel.Off);
                        return;
                    }

                    // Set the default data fields for the project
                    Module.Fields["FK31204"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault1.ToString();
                    // Defaults 1 to 13 are converted with ToString before they are stored.
                    Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault2.ToString();
                    Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault3.ToString();
                    Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault4.ToString();
                    Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault5.ToString();
                    Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault6.ToString();
                    Module.Fields["FK31210"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault7.ToString();
                    Module.Fields["FK31211"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault8.ToString();
                    Module.Fields["FK31212"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault9.ToString();
                    Module.Fields["FK31213"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault10.ToString();
                    Module.Fields["FK31214"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault11.ToString();
                    Module.Fields["FK31215"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault12.ToString();
                    Module.Fields["FK31216"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault13.ToString();
                    // From default 14 onward the values are stored without conversion.
                    Module.Fields["FK31217"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault14;
                    Module.Fields["FK31218"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault15;
                    Module.Fields["FK31219"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault16;
                    Module.Fields["FK31220"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault17;
                    // The keys skip FK31221 and FK31222: default n goes to FK31203 plus n up to
                    // default 17, and to FK31205 plus n from default 18, so for example default 20
                    // lands in FK31225.
                    Module.Fields["FK31223"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault18;
                    Module.Fields["FK31224"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault19;
                    Module.Fields["FK31225"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault20;
                    Module.Fields["FK31226"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault21;
                    Module.Fields["FK31227"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault22;
                    Module.Fields["FK31228"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault23;
                    // Default 24 ends the series at FK31229, the last key named in the
                    // constructor's comment.
                    Module.Fields["FK31229"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectRow.DataFieldDefault24;

                    // Release all field checks until after.
                    Module.Fields.SuspendChecks(eSuspendLevel.Off);
                }
            }
        }
    }
}
