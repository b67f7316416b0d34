/*
 * Fetches the field layout for one mapping from dbo.HDIU_Mapping: each field name with its maximum
 * length, in FieldOrder sequence.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs.Windows.Tools.HDIU
{
    /// <summary>
    /// class to get mapping
    /// </summary>
    internal static class cHDIU_GetMapping
    {
        /// <summary>
        /// GetMapping
        /// </summary>
        public static DataSet Execute(int mappingID)
        {
            // There is no try/catch here, so database errors reach the caller.
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(mappingID));
        }
        /// <summary>
        /// Command
        /// </summary>
        private static ICommand Command(int mappingID)
        {
            StringBuilder sb = new StringBuilder();

            // mappingID is an int written as a number, so it needs no quoting. Sorting by
            // FieldOrder fixes the sequence in which the field rows come back.
            sb.Append($"select [FieldName], [MaxLength] from [dbo].[HDIU_Mapping] where MappingID = {mappingID.ToString()} order by FieldOrder  ");
         
            return new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.TextStatement, sb.ToString(), "");
        }
    }
}
