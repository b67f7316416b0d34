/*
 * Defines the check, find, new, edit, save, cancel and print steps of a maintenance type. Check
 * and Save return bool, and changed record information goes out as a string.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

internal interface IMaintenanceType
{
    event RecordInformationChangedEventHandler RecordInformationChanged;

    bool IsUpdated                      {get;}

    bool Check ();
    void Find  ();
    void New   ();
    void Edit  ();
    bool Save  ();
    void Cancel();
    void Print ();
}
