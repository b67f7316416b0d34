/*
 * Copies a project's stored defaults into one occurrence of the project field set. The project
 * code in FK203203 at that occurrence is parsed and looked up in the cached projects table. When a
 * row is found, its 24 default values fill FK203204 through FK203227 at the same occurrence.
 * Checks are set to Disable before the lookup and set back to Off on both exits: the early return
 * when no row is found, and the normal end after the writes.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public class CCRS_DefaultProjectDataFields : cFunction
    {
        public CCRS_DefaultProjectDataFields(IModule module)
            : base(module, "CCRS_ProjNum_DefaultFlds")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Only positive occurrence numbers are handled, so a call with 0 changes nothing.
            if (occurrenceNumber > 0)
            {
                int projectCode = cCommonMethods.ParseInteger(Module.Fields["FK203203"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                // Only a parsed value above zero goes on to the lookup, so a code that parses to 0
                // or less ends the call without touching checks or fields.
                if (projectCode > 0)
                {
                    // From here, checks stay at Disable until one of the two Off calls below, so
                    // any new exit path added inside this block must also set them back to Off.
                    Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                    // The project code is used directly as the record id in the shared cached
                    // projects table.
                    LookUpProjectsRow projectInfo = CachedLookUps.GetInstance().LookUpProjectsTable.FindByRecordId(projectCode);
                    if (projectInfo == null)
                    {
                        // No matching project: checks are restored and every default field keeps
                        // its current value.
                        Module.Fields.SuspendChecks(eSuspendLevel.Off);
                        return;
                    }

                    // Default n goes to field FK2032(03+n) at this same occurrence; for example,
                    // default 1 goes to FK203204 and default 24 goes to FK203227.
                    Module.Fields["FK203204"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault1.ToString();
                    Module.Fields["FK203205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault2.ToString();
                    Module.Fields["FK203206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault3.ToString();
                    Module.Fields["FK203207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault4.ToString();
                    Module.Fields["FK203208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault5.ToString();
                    Module.Fields["FK203209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault6.ToString();
                    Module.Fields["FK203210"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault7.ToString();
                    Module.Fields["FK203211"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault8.ToString();
                    Module.Fields["FK203212"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault9.ToString();
                    Module.Fields["FK203213"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault10.ToString();
                    Module.Fields["FK203214"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault11.ToString();
                    Module.Fields["FK203215"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault12.ToString();
                    Module.Fields["FK203216"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault13.ToString();
                    // Defaults 14 through 24 are assigned as they are, without the ToString call
                    // used for defaults 1 through 13.
                    Module.Fields["FK203217"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault14;
                    Module.Fields["FK203218"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault15;
                    Module.Fields["FK203219"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault16;
                    Module.Fields["FK203220"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault17;
                    Module.Fields["FK203221"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault18;
                    Module.Fields["FK203222"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault19;
                    Module.Fields["FK203223"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault20;
                    Module.Fields["FK203224"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault21;
                    Module.Fields["FK203225"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault22;
                    Module.Fields["FK203226"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault23;
                    Module.Fields["FK203227"].FieldElements[occurrenceNumber][eFieldValueKey.System] = projectInfo.DataFieldDefault24;
                    // Checks are restored only after all 24 fields are written, so none of the
                    // writes above runs with checks on.
                    Module.Fields.SuspendChecks(eSuspendLevel.Off);
                }
            }
        }
    }
}
