// Stand-in (stubs/SqlClient): SQL Server parameters, handed on to Npgsql parameters of the matching type.
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using Npgsql;
using NpgsqlTypes;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        private SqlDbType? sqlDbType;
        private DbType? dbType;
        private string parameterName = "";

        public SqlParameter()
        {
        }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
        {
            Size = size;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn) : this(parameterName, dbType, size)
        {
            SourceColumn = sourceColumn;
        }

        public override string ParameterName
        {
            get => parameterName;
            set => parameterName = value ?? "";
        }

        public override object Value { get; set; }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public SqlDbType SqlDbType
        {
            get => sqlDbType ?? ToSqlDbType(DbType);
            set => sqlDbType = value;
        }

        public override DbType DbType
        {
            get => dbType ?? (sqlDbType.HasValue ? ToDbType(sqlDbType.Value) : InferDbType(Value));
            set => dbType = value;
        }

        public override void ResetDbType()
        {
            dbType = null;
            sqlDbType = null;
        }

        internal string BareName => ParameterName.TrimStart('@', ':');

        internal NpgsqlParameter ToNpgsql()
        {
            object value = Value ?? DBNull.Value;
            if (value is SqlXml xml)
            {
                value = xml.IsNull ? (object)DBNull.Value : xml.Value;
            }
            else if (value is INullable nullable && nullable.IsNull)
            {
                value = DBNull.Value;
            }
            NpgsqlParameter parameter = new NpgsqlParameter("@" + BareName, ToDeclaredType(value, DbType)) { Direction = Direction };
            switch (DbType)
            {
                case DbType.String:
                case DbType.AnsiString:
                case DbType.StringFixedLength:
                case DbType.AnsiStringFixedLength:
                case DbType.Xml:
                    // As SQL Server converts text to the column's type, the server infers the type from the statement; an empty
                    // text goes as text, which tsql-functions.sql converts to a datetime as SQL Server does (1900-01-01) and compares with an integer as 0.
                    parameter.NpgsqlDbType = value is string empty && empty.Trim().Length == 0 ? NpgsqlDbType.Text : NpgsqlDbType.Unknown;
                    if (value != DBNull.Value)
                    {
                        parameter.Value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    break;
                case DbType.Int32:
                    parameter.NpgsqlDbType = NpgsqlDbType.Integer;
                    break;
                case DbType.Int64:
                    parameter.NpgsqlDbType = NpgsqlDbType.Bigint;
                    break;
                case DbType.Int16:
                case DbType.Byte:
                    parameter.NpgsqlDbType = NpgsqlDbType.Smallint;
                    break;
                case DbType.Boolean:
                    parameter.NpgsqlDbType = NpgsqlDbType.Integer;
                    if (value is bool b)
                    {
                        parameter.Value = b ? 1 : 0;
                    }
                    break;
                case DbType.DateTime:
                case DbType.DateTime2:
                case DbType.Date:
                    parameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
                    if (value is string text)
                    {
                        parameter.Value = DateTime.Parse(text);
                    }
                    break;
                case DbType.Guid:
                    parameter.NpgsqlDbType = NpgsqlDbType.Uuid;
                    break;
                case DbType.Double:
                    parameter.NpgsqlDbType = NpgsqlDbType.Double;
                    break;
                case DbType.Decimal:
                case DbType.Currency:
                    parameter.NpgsqlDbType = NpgsqlDbType.Numeric;
                    break;
                case DbType.Binary:
                    parameter.NpgsqlDbType = NpgsqlDbType.Bytea;
                    break;
            }
            return parameter;
        }

        /// <summary>As SQL Server does, text given to a parameter declared numeric or uniqueidentifier is converted to that type ("5" for Int).</summary>
        private static object ToDeclaredType(object value, DbType type)
        {
            if (!(value is string text))
            {
                return value;
            }
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            switch (type)
            {
                case DbType.Int32: return Convert.ToInt32(text, invariant);
                case DbType.Int64: return Convert.ToInt64(text, invariant);
                case DbType.Int16:
                case DbType.Byte: return Convert.ToInt16(text, invariant);
                case DbType.Double: return Convert.ToDouble(text, invariant);
                case DbType.Decimal:
                case DbType.Currency: return Convert.ToDecimal(text, invariant);
                case DbType.Guid: return new Guid(text);
                default: return value;
            }
        }

        private static DbType InferDbType(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                case string _:
                    return DbType.String;
                case int _:
                    return DbType.Int32;
                case long _:
                    return DbType.Int64;
                case short _:
                    return DbType.Int16;
                case byte _:
                    return DbType.Byte;
                case bool _:
                    return DbType.Boolean;
                case DateTime _:
                    return DbType.DateTime;
                case Guid _:
                    return DbType.Guid;
                case double _:
                case float _:
                    return DbType.Double;
                case decimal _:
                    return DbType.Decimal;
                case byte[] _:
                    return DbType.Binary;
                case SqlXml _:
                    return DbType.Xml;
                default:
                    return DbType.String;
            }
        }

        private static DbType ToDbType(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.Int: return DbType.Int32;
                case SqlDbType.BigInt: return DbType.Int64;
                case SqlDbType.SmallInt: return DbType.Int16;
                case SqlDbType.TinyInt: return DbType.Byte;
                case SqlDbType.Bit: return DbType.Boolean;
                case SqlDbType.DateTime:
                case SqlDbType.SmallDateTime:
                case SqlDbType.DateTime2: return DbType.DateTime;
                case SqlDbType.Date: return DbType.Date;
                case SqlDbType.UniqueIdentifier: return DbType.Guid;
                case SqlDbType.Float: return DbType.Double;
                case SqlDbType.Decimal:
                case SqlDbType.Money: return DbType.Decimal;
                case SqlDbType.VarBinary:
                case SqlDbType.Binary:
                case SqlDbType.Image: return DbType.Binary;
                case SqlDbType.Xml: return DbType.Xml;
                default: return DbType.String;
            }
        }

        private static SqlDbType ToSqlDbType(DbType type)
        {
            switch (type)
            {
                case DbType.Int32: return SqlDbType.Int;
                case DbType.Int64: return SqlDbType.BigInt;
                case DbType.Int16: return SqlDbType.SmallInt;
                case DbType.Byte: return SqlDbType.TinyInt;
                case DbType.Boolean: return SqlDbType.Bit;
                case DbType.DateTime: return SqlDbType.DateTime;
                case DbType.Date: return SqlDbType.Date;
                case DbType.Guid: return SqlDbType.UniqueIdentifier;
                case DbType.Double: return SqlDbType.Float;
                case DbType.Decimal: return SqlDbType.Decimal;
                case DbType.Binary: return SqlDbType.VarBinary;
                case DbType.Xml: return SqlDbType.Xml;
                default: return SqlDbType.VarChar;
            }
        }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public override int Count => items.Count;

        public override object SyncRoot => items;

        public new SqlParameter this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public new SqlParameter this[string parameterName]
        {
            get => items[IndexOf(parameterName)];
            set => items[IndexOf(parameterName)] = value;
        }

        public SqlParameter Add(SqlParameter value)
        {
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            items.Add((SqlParameter)value);
            return items.Count - 1;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) => Add(new SqlParameter(parameterName, sqlDbType));

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size) => Add(new SqlParameter(parameterName, sqlDbType, size));

        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear() => items.Clear();

        public override bool Contains(object value) => items.Contains(value as SqlParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => items.GetEnumerator();

        public override int IndexOf(object value) => items.IndexOf(value as SqlParameter);

        public override int IndexOf(string parameterName)
        {
            string bare = (parameterName ?? "").TrimStart('@');
            return items.FindIndex(p => string.Equals(p.BareName, bare, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) => items.Insert(index, (SqlParameter)value);

        public override void Remove(object value) => items.Remove((SqlParameter)value);

        public override void RemoveAt(int index) => items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];

        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => items[index] = (SqlParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (SqlParameter)value;
    }
}
