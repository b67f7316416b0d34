/*
 * Loads a user by ID: the query fetches Code and UserName, and cUserEE throws WinRecsException
 * when no row comes back, as happens for an unknown ID.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cUserFactoryEE
    {
        #region interface methods

        public static IUser Create(long userID) => new cUserEE(cDataAccess.GetInstance().RetrieveStatement(Command(userID)));

        #endregion

        private static ICommand Command(long userID)
        {
            var sb = new StringBuilder();
            sb.Append("select Code, UserName from U_Users where Code = ");
            sb.Append(userID.ToString());
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

    }
}
