/*
 * Builds a string resource object from every row of U_ResourceStrings; each Create runs the query
 * again, with no caching.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    public static class cStringResourceFactoryEE
    {
        #region interface methods

        public static IStringResource Create(IProfile profile) => new cEditEngineStringResource(profile, cDataAccess.GetInstance().RetrieveStatement(Command()));

        #endregion

        private static ICommand Command()
        {
            var sb = new StringBuilder();
            // with(nolock) reads without waiting on locks held by other sessions, at the cost of
            // possibly seeing uncommitted rows.
            sb.Append("select * from U_ResourceStrings with(nolock) ");
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }

    }
}
