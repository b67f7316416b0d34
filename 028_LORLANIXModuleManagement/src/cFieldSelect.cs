/*
 * Builds the ad hoc select command that reads every column of one field's table. The query is
 * filtered to the module's current record when the module has a record key name. For fields with a
 * multiple index it is also ordered by occurrence.
 */
using System.Text;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal class cFieldSelect
    {
        private cField field;

        internal cFieldSelect(cField field)
        {
            this.field = field;
        }

        public string TableName
        {
            get
            {
                return field.FieldDetail.TableName;
            }
        }

        public int MultipleIndex
        {
            get
            {
                return field.FieldDetail.MultipleIndex;
            }
        }

        public ICommand GetSelectCommand(IModule module)
        {
            IParameter parameter = null;
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from ");
            sql.Append(field.FieldDetail.TableName);
            sql.Append(" with (nolock) ");
            // An empty RecordKeyName leaves the query unfiltered and without a parameter;
            // otherwise RecordKey is passed in its string form with DbType Int32.
            if (module.ModuleDataAccess.RecordKeyName.Length > 0)
            {
                sql.Append(" where ");
                sql.Append(module.ModuleDataAccess.RecordKeyName);
                sql.Append(" = @recordKey");
                parameter = new cParameter("@recordKey", DbType.Int32, 0, module.ModuleDataAccess.RecordKey.ToString());
            }
            // For example, table T, key name ID and MultipleIndex 2 give "select * from T with
            // (nolock)  where ID = @recordKey order by ID, Occurrence ".
            if (field.FieldDetail.MultipleIndex > 0)
            {
                sql.Append(" order by ");
                if (module.ModuleDataAccess.RecordKeyName.Length > 0)
                {
                    sql.Append(module.ModuleDataAccess.RecordKeyName);
                    sql.Append(",");
                }
                sql.Append(" Occurrence ");
            }
            ICommand command = new cCommand(eCommandType.TextAdHocQuery, sql.ToString(), TableName);
            if (parameter != null)
            {
                command.Parameters.Include(parameter);
            }
            return command;
        }
    }
}
