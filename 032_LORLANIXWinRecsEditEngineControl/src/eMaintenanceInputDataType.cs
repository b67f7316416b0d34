/*
 * Input data types with explicit values, so numeric order differs from declaration order:
 * LookValidation is 6 and LookSystem 7.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    public enum eMaintenanceInputDataType
    {
        None = 0,
        Numeric = 1,
        String = 2,
        Password = 3,
        Date = 4,
        Time = 5,
        LookSystem = 7,
        LookValidation = 6,
        ComboSystem = 9,
        ComboValidation = 8,
        Check = 10,
        EditRule = 11
    }
}
