/*
 * Gives each button label an explicit number from 10001 to 10010, so casting a member to int
 * yields that fixed number.
 */
namespace LORLANIX.ClassInterfaces {
    public enum eStringResourceButtons {
        FindRecord = 10001,
        SelectSearchField = 10002,
        ExactMatch = 10003,
        ShowResults = 10004,
        SelectRecord = 10005,
        OK = 10006,
        AddReport = 10007,
        SaveChanges = 10008,
        FieldName = 10009,
        ButtonSqlAccountCtrl = 10010

    }
}
