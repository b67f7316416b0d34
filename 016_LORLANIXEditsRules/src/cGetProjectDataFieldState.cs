/*
 * Works out the enabled state and status of a data field from a project's settings held in cached
 * lookups. Execute starts from an enabled result with status None and returns it unchanged when
 * the project ID is 0, the column name is empty, or no status can be read. Otherwise
 * GetProjectFieldStatus finds the project's row and reads, by reflection, the property whose name
 * equals dataFieldColumn. The switch then maps that number onto the result.
 */
using System.Linq;
using System.Reflection;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    public static class cGetProjectDataFieldState
    {
        public static IStateResult Execute(CachedLookUps cachedLookUps, string fieldKey, int occurrenceNumber, int projectID, string dataFieldColumn)
        {
            // Set default return value
            IStateResult stateResult = new cStateResult(fieldKey, occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, true);

            // dataFieldColumn must not be null, since its Length is read directly.
            if (projectID == 0 || dataFieldColumn.Length == 0)
                return stateResult;

            if (!GetProjectFieldStatus(cachedLookUps, projectID, dataFieldColumn, out int status))
                return stateResult;

            // Statuses outside 451 to 460 leave the default untouched. Each case inside that range
            // enables the field and differs only in status: None for 451, 455 and 460; CIHIError
            // for 452, 453 and 459; SystemRequire for 454, 456 and 457; CIHIWarn for 458.
            switch (status)
            {
                case 451:
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 452:
                    stateResult.FieldStatus = eFieldStatus.CIHIError;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 453:
                    stateResult.FieldStatus = eFieldStatus.CIHIError;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 454:
                    stateResult.FieldStatus = eFieldStatus.SystemRequire;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 455:
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 456:
                    stateResult.FieldStatus = eFieldStatus.SystemRequire;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 457:
                    stateResult.FieldStatus = eFieldStatus.SystemRequire;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 458:
                    stateResult.FieldStatus = eFieldStatus.CIHIWarn;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 459:
                    stateResult.FieldStatus = eFieldStatus.CIHIError;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
                case 460:
                    stateResult.FieldStatus = eFieldStatus.None;
                    stateResult.FieldEnabled = eFieldEnabled.Enable;
                    stateResult.ClearValue = false;
                    break;
            }

            return stateResult;
        }

        private static bool GetProjectFieldStatus(CachedLookUps cachedLookUps, int projectID, string dataFieldColumn, out int status)
        {
            // Whenever false is returned the out value is -1, and Execute reads status only after
            // a true result.
            status = -1;

            // Find LookUpProjectsRow
            LookUpProjectsRow lookUpProjectsRow = cachedLookUps.LookUpProjectsTable.FindByRecordId(projectID);

            if (lookUpProjectsRow is null)
                return false;

            // Find the property named by the data field column
            PropertyInfo propertyInfoStatus = lookUpProjectsRow.GetType().GetProperties().SingleOrDefault(p => p.Name == dataFieldColumn);

            // The name match is exact and case-sensitive, so 'status' does not find a property
            // named 'Status'.
            if (propertyInfoStatus == null)
                return false;

            // The cast unboxes the value and works only when the property holds an int. A null or
            // any other type throws here rather than returning false.
            status = (int)propertyInfoStatus.GetValue(lookUpProjectsRow);
            return true;
        }
    }
}
