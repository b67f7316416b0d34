/*
 * Contract for setting a field occurrence's enabled state and status, and for disabling a field
 * based on another field's value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Common;

public interface IFieldStateHelper
{
    IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, eFieldEnabled enabled, eFieldStatus status);


    IStateResult DisableFieldByValue(
        string fieldKey,
        IFieldEdit refField,
        string value
    );

    IStateResult DisableFieldByValue(
        string fieldKey,
        IFieldEdit refField,
        string value,
        eFieldStatus status
    );

    IStateResult DisableFieldByValue(
        string fieldKey,
        IFieldEdit refField,
        string value,
        eFieldStatus enableStatus,
        eFieldStatus disableStatus
    );

    /// <summary>
    /// A call that passes only a status binds to the overload without clearValue, so this one is
    /// reached only when clearValue is given.
    /// </summary>
    IStateResult DisableFieldByValue(
        string fieldKey,
        IFieldEdit refField,
        string value,
        eFieldStatus status,
        bool clearValue = false
    );
}
