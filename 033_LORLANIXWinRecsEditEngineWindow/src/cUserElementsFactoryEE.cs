/*
 * Creates user elements for one record from the KeyCode and KeyValue rows of U_ElementsCS that
 * match its Code.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#pragma warning disable 1591

namespace LORLANIX.WinRecs.EditEngineWindow
{
    internal static class cUserElementsFactoryEE
    {
        #region interface methods

        public static cUserElementsEE Create(long recordID)
        {
            // Zero means no record, so null is returned without a query; any other value, negative
            // values included, is queried.
            if (recordID == 0) return null;

            var userElements = new cUserElementsEE(recordID);
            userElements.Build(cDataAccess.GetInstance().RetrieveStatement(Command(recordID)));
            return userElements;
        }

        #endregion


        private static ICommand Command(long recordID)
        {

            var sb = new StringBuilder();
            sb.Append("select KeyCode,KeyValue from U_ElementsCS with(nolock) ");
            sb.Append("where Code = ");
            sb.Append(recordID.ToString());
            return new cCommand(eCommandType.TextStatement, sb.ToString());
        }
    }
}
