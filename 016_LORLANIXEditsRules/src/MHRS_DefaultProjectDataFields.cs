/*
 * Copies per-project default values into the project data fields of an occurrence once a project
 * record ID has been chosen in FK303103. The project row is looked up by record ID in the shared
 * cached lookup table. Its twenty-four defaults are then written to fields FK303104 through
 * FK303127 of the same occurrence. Field checks are set to Disable for the batch of writes and set
 * back to Off on both the missing-row exit and the normal end, so anyone changing this must keep
 * those calls paired.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class MHRS_DefaultProjectDataFields : cFunction
    {
        public MHRS_DefaultProjectDataFields(IModule module)
            : base(module, "MHRS_ProjNum_DefaultFlds")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Values that do not parse to a positive ID are treated by the next test as no
                // project chosen, and no field is touched.
                int ProjectRecordID = cCommonMethods.ParseInteger(Module.Fields["FK303103"].FieldElements[occurrenceNumber][eFieldValueKey.System]);

                if (ProjectRecordID > 0)
                {
                    // Checks are suspended before the lookup, so every path out of this block from
                    // here on must set the level back to Off.
                    Module.Fields.SuspendChecks(eSuspendLevel.Disable);

                    // FindByRecordId returns null when the cached table has no row with this ID,
                    // which the next test handles.
                    LookUpProjectsRow Row = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(ProjectRecordID);
                    if (Row == null)
                    {
                        // Restores checks before the early return; otherwise they would stay
                        // disabled for the module after an unknown project ID.
                        Module.Fields.SuspendChecks(eSuspendLevel.Off);
                        return;
                    }
                    // Field keys run in step with the defaults, from FK303104 for default 1 up to
                    // FK303127 for default 24. Defaults 1 to 13 go through ToString, while
                    // defaults 14 to 24 are assigned as they are.
                    Module.Fields["FK303104"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault1.ToString();
                    Module.Fields["FK303105"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault2.ToString();
                    Module.Fields["FK303106"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault3.ToString();
                    Module.Fields["FK303107"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault4.ToString();
                    Module.Fields["FK303108"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault5.ToString();
                    Module.Fields["FK303109"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault6.ToString();
                    Module.Fields["FK303110"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault7.ToString();
                    Module.Fields["FK303111"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault8.ToString();
                    Module.Fields["FK303112"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault9.ToString();
                    Module.Fields["FK303113"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault10.ToString();
                    Module.Fields["FK303114"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault11.ToString();
                    Module.Fields["FK303115"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault12.ToString();
                    Module.Fields["FK303116"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault13.ToString();
                    // From this default on, the row values are assigned with no conversion.
                    Module.Fields["FK303117"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault14;
                    Module.Fields["FK303118"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault15;
                    Module.Fields["FK303119"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault16;
                    Module.Fields["FK303120"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault17;
                    Module.Fields["FK303121"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault18;
                    Module.Fields["FK303122"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault19;
                    Module.Fields["FK303123"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault20;
                    Module.Fields["FK303124"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault21;
                    Module.Fields["FK303125"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault22;
                    Module.Fields["FK303126"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault23;
                    Module.Fields["FK303127"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Row.DataFieldDefault24;

                    // Checks are switched back on only after all twenty-four fields hold the
                    // selected project's defaults.
                    Module.Fields.SuspendChecks(eSuspendLevel.Off);
                }
            }
        }

    }
}
